/*
 * Runs contra-indication searches in dorroro.dll and wraps each result handle in a managed list or
 * record. Every search passes the native context stored in vapi, so GetInstance has to run before
 * any search; until then vapi is IntPtr.Zero, and that is what each call sends. Searches that take
 * collections copy them into int arrays and pass each array with its length. Searches that take a
 * date of birth turn it into seconds since 1970-01-01 UTC, held in a local whose address is
 * passed. A zero result pointer becomes null rather than an empty list.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DorroRo.Domain;

namespace DorroRo.Services
{
    public class ContraIndicationService : AbstractDalverexService<ContraIndicationService>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCim10Id")]
        private static extern IntPtr ContraIndicationService_searchByCim10Id(IntPtr vapi, int cim10Id);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCommonNameGroupId")]
        private static extern IntPtr ContraIndicationService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);

        /// <summary>
        /// An array is marshalled as a pointer to its first element, so the native side learns the
        /// length only from the separate count argument.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCommonNameGroupIdAndCim10Ids")]
        private static extern IntPtr ContraIndicationService_searchByCommonNameGroupIdAndCim10Ids(IntPtr vapi, int commonNameGroupId, int[] cim10Ids, int ncim10Ids);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCommonNameGroupIdAndCim10IdsWithChildren")]
        private static extern IntPtr ContraIndicationService_searchByCommonNameGroupIdAndCim10IdsWithChildren(IntPtr vapi, int commonNameGroupId, int[] cim10Ids, int ncim10Ids);

        /// <summary>
        /// dateOfBirth is a pointer to a 64-bit seconds value, or zero when no date is given; the
        /// other patient values are passed by value.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCommonNameGroupIdAndEpp")]
        private static extern IntPtr ContraIndicationService_searchByCommonNameGroupIdAndEpp(IntPtr vapi, int commonNameGroupId, IntPtr dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByCommonNameGroupIdsAndEpp")]
        private static extern IntPtr ContraIndicationService_searchByCommonNameGroupIdsAndEpp(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, IntPtr dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchById")]
        private static extern IntPtr ContraIndicationService_searchById(IntPtr vapi, int contraIndicationId);

        /// <summary>
        /// The string is marshalled as a null-terminated ANSI copy that lives only for the length
        /// of the call.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByName")]
        private static extern IntPtr ContraIndicationService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByProductId")]
        private static extern IntPtr ContraIndicationService_searchByProductId(IntPtr vapi, int productId);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchByProductsIdsAndEpp")]
        private static extern IntPtr ContraIndicationService_searchByProductsIdsAndEpp(IntPtr vapi, int[] productIds, int nproductIds, IntPtr dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchBySfmgId")]
        private static extern IntPtr ContraIndicationService_searchBySfmgId(IntPtr vapi, int sfmgId);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchContraIndicationCim10CoupleAndChildrenByIds")]
        private static extern IntPtr ContraIndicationService_searchContraIndicationCim10CoupleAndChildrenByIds(IntPtr vapi, int[] productIds, int nproductIds, int[] cim10Ids, int ncim10Ids);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchContraIndicationCim10CoupleByIds")]
        private static extern IntPtr ContraIndicationService_searchContraIndicationCim10CoupleByIds(IntPtr vapi, int[] productIds, int nproductIds, int[] cim10Ids, int ncim10Ids);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchContraIndicationEPPCoupleByIds")]
        private static extern IntPtr ContraIndicationService_searchContraIndicationEPPCoupleByIds(IntPtr vapi, int[] productIds, int nproductIds, IntPtr dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationService_searchContraIndicationProductCoupleById")]
        private static extern IntPtr ContraIndicationService_searchContraIndicationProductCoupleById(IntPtr vapi, int productId);

        /// <summary>
        /// Native context handle shared by every search; only GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Stores the handle and returns this same instance, so a later call replaces the context
        /// for every caller that holds it.
        /// </summary>
        internal override ContraIndicationService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }
        public ContraIndicationList SearchByCim10Id(int cim10Id)
        {
            // A zero pointer from the native search becomes null; otherwise the list wraps the
            // handle.
            var p = ContraIndicationService_searchByCim10Id(vapi, cim10Id); return p != IntPtr.Zero ? new ContraIndicationList(p) : null;
        }

        public CommonNameGroupContraIndicationList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            var p = ContraIndicationService_searchByCommonNameGroupId(vapi, commonNameGroupId); return p != IntPtr.Zero ? new CommonNameGroupContraIndicationList(p) : null;
        }

        public CommonNameGroupContraIndicationCim10List SearchByCommonNameGroupIdAndCim10Ids(int commonNameGroupId, IEnumerable<int> cim10Ids)
        {
            // Copying through List fixes the sequence into an array whose Length is the count that
            // gets sent. A null sequence throws ArgumentNullException here, and an empty one sends
            // a zero-length array with count 0.
            var cim10IdArray = new List<int>(cim10Ids).ToArray();
            var p = ContraIndicationService_searchByCommonNameGroupIdAndCim10Ids(vapi, commonNameGroupId, cim10IdArray, cim10IdArray.Length); return p != IntPtr.Zero ? new CommonNameGroupContraIndicationCim10List(p) : null;
        }

        public CommonNameGroupContraIndicationCim10List SearchByCommonNameGroupIdAndCim10IdsWithChildren(int commonNameGroupId, IEnumerable<int> cim10Ids)
        {
            var cim10IdArray = new List<int>(cim10Ids).ToArray();
            // Differs from the call above only in the native entry point; the result type and the
            // null rule are the same.
            var p = ContraIndicationService_searchByCommonNameGroupIdAndCim10IdsWithChildren(vapi, commonNameGroupId, cim10IdArray, cim10IdArray.Length); return p != IntPtr.Zero ? new CommonNameGroupContraIndicationCim10List(p) : null;
        }

        public unsafe CommonNameGroupContraIndicationEppList SearchByCommonNameGroupIdAndEpp(int commonNameGroupId, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender)
        {
            // Gives seconds since the Unix epoch, truncated toward zero. For example, 2000-01-01
            // 00:00 gives 10957 days × 86400 = 946684800, while 1969-12-31 23:59:59.5 gives -0.5,
            // which becomes 0, and earlier dates are negative. The subtraction ignores
            // DateTimeKind, so a local time is counted as if it were UTC.
            long birthSeconds = dateOfBirth.HasValue ? (long)(dateOfBirth.Value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0L;
            // &birthSeconds points at a stack local, which needs the unsafe context and stays
            // valid only until this method returns. With no date, the native side gets IntPtr.Zero
            // rather than a pointer to 0.
            var p = ContraIndicationService_searchByCommonNameGroupIdAndEpp(vapi, commonNameGroupId, dateOfBirth.HasValue ? new IntPtr(&birthSeconds) : IntPtr.Zero, weight, breastfeeding, weeksOfAmenorrhoea, creatinClearance, gender); return p != IntPtr.Zero ? new CommonNameGroupContraIndicationEppList(p) : null;
        }

        public unsafe CommonNameGroupContraIndicationEppList SearchByCommonNameGroupIdsAndEpp(IEnumerable<int> commonNameGroupIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender)
        {
            // The ids become an array, and its length becomes the count argument.
            var commonNameGroupIdArray = new List<int>(commonNameGroupIds).ToArray();
            long birthSeconds = dateOfBirth.HasValue ? (long)(dateOfBirth.Value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0L;
            // Handles the date as SearchByCommonNameGroupIdAndEpp does: a pointer to the local
            // seconds value, or zero without a date.
            var p = ContraIndicationService_searchByCommonNameGroupIdsAndEpp(vapi, commonNameGroupIdArray, commonNameGroupIdArray.Length, dateOfBirth.HasValue ? new IntPtr(&birthSeconds) : IntPtr.Zero, weight, breastfeeding, weeksOfAmenorrhoea, creatinClearance, gender); return p != IntPtr.Zero ? new CommonNameGroupContraIndicationEppList(p) : null;
        }

        public ContraIndication SearchById(int contraIndicationId)
        {
            // Returns one record rather than a list, or null for a zero pointer.
            var p = ContraIndicationService_searchById(vapi, contraIndicationId); return p != IntPtr.Zero ? new ContraIndication(p) : null;
        }

        public ContraIndicationList SearchByName(string name)
        {
            var p = ContraIndicationService_searchByName(vapi, name); return p != IntPtr.Zero ? new ContraIndicationList(p) : null;
        }

        public ContraIndicationProductCoupleList SearchByProductId(int productId)
        {
            // Returns product couples, each pairing a ContraIndication with a Product and a type.
            var p = ContraIndicationService_searchByProductId(vapi, productId); return p != IntPtr.Zero ? new ContraIndicationProductCoupleList(p) : null;
        }

        public unsafe ProductContraIndicationEppList SearchByProductsIdsAndEpp(IEnumerable<int> productIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender)
        {
            var productIdArray = new List<int>(productIds).ToArray();
            // Converts the date as the other Epp searches do: seconds since 1970 UTC, or no
            // pointer at all when dateOfBirth is null.
            long birthSeconds = dateOfBirth.HasValue ? (long)(dateOfBirth.Value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0L;
            var p = ContraIndicationService_searchByProductsIdsAndEpp(vapi, productIdArray, productIdArray.Length, dateOfBirth.HasValue ? new IntPtr(&birthSeconds) : IntPtr.Zero, weight, breastfeeding, weeksOfAmenorrhoea, creatinClearance, gender); return p != IntPtr.Zero ? new ProductContraIndicationEppList(p) : null;
        }

        public ContraIndicationList SearchBySfmgId(int sfmgId)
        {
            // Null for a zero pointer; otherwise a ContraIndicationList, as in SearchByCim10Id.
            var p = ContraIndicationService_searchBySfmgId(vapi, sfmgId); return p != IntPtr.Zero ? new ContraIndicationList(p) : null;
        }

        public ContraIndicationCim10CoupleList SearchContraIndicationCim10CoupleAndChildrenByIds(IEnumerable<int> productIds, IEnumerable<int> cim10Ids)
        {
            // Both sequences are copied separately, so each array travels with its own count, and
            // the product count and cim10 count can differ.
            var productIdArray = new List<int>(productIds).ToArray();
            var cim10IdArray = new List<int>(cim10Ids).ToArray();
            var p = ContraIndicationService_searchContraIndicationCim10CoupleAndChildrenByIds(vapi, productIdArray, productIdArray.Length, cim10IdArray, cim10IdArray.Length); return p != IntPtr.Zero ? new ContraIndicationCim10CoupleList(p) : null;
        }

        public ContraIndicationCim10CoupleList SearchContraIndicationCim10CoupleByIds(IEnumerable<int> productIds, IEnumerable<int> cim10Ids)
        {
            // Uses the same array and count marshalling as the AndChildren variant; only the
            // native entry point differs.
            var productIdArray = new List<int>(productIds).ToArray();
            var cim10IdArray = new List<int>(cim10Ids).ToArray();
            var p = ContraIndicationService_searchContraIndicationCim10CoupleByIds(vapi, productIdArray, productIdArray.Length, cim10IdArray, cim10IdArray.Length); return p != IntPtr.Zero ? new ContraIndicationCim10CoupleList(p) : null;
        }

        public unsafe ContraIndicationEPPCoupleList SearchContraIndicationEPPCoupleByIds(IEnumerable<int> productIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Gender gender)
        {
            var productIdArray = new List<int>(productIds).ToArray();
            // birthSeconds has to stay in this frame until the native call returns, which holds
            // because the call is made before the method ends.
            long birthSeconds = dateOfBirth.HasValue ? (long)(dateOfBirth.Value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0L;
            var p = ContraIndicationService_searchContraIndicationEPPCoupleByIds(vapi, productIdArray, productIdArray.Length, dateOfBirth.HasValue ? new IntPtr(&birthSeconds) : IntPtr.Zero, weight, breastfeeding, weeksOfAmenorrhoea, creatinClearance, gender); return p != IntPtr.Zero ? new ContraIndicationEPPCoupleList(p) : null;
        }

        public ContraIndicationProductCoupleList SearchContraIndicationProductCoupleById(int productId)
        {
            // Same native result type as SearchByProductId, wrapped the same way.
            var p = ContraIndicationService_searchContraIndicationProductCoupleById(vapi, productId); return p != IntPtr.Zero ? new ContraIndicationProductCoupleList(p) : null;
        }
    }
}
