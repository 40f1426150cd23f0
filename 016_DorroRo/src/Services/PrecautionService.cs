/*
 * Runs precaution searches in the native library by id, name, product, common-name group, Cim10
 * ids and patient parameters. Every search passes the stored vapi handle and converts managed
 * arguments into native ones: id sequences become int arrays with an explicit count, an optional
 * date of birth becomes a pointer to Unix seconds, and enums become ints. A non-zero result
 * pointer is wrapped in the matching list or bean type, and a zero pointer gives null. GetInstance
 * has to run before any search, since it is the only place vapi is set.
 */
using System;
using System.Collections.Generic;
using DorroRo.Domain;
using System.Runtime.InteropServices;

namespace DorroRo.Services {

    public class PrecautionService : AbstractDalverexService<PrecautionService> {

        /// <summary>
        /// Native handle passed as the first argument to every search; it stays IntPtr.Zero until
        /// GetInstance assigns it.
        /// </summary>
        private IntPtr vapi;

        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        /// <summary>
        /// Each array parameter is paired with an explicit element count, because a bare int[]
        /// marshals as a pointer to its first element with no length.
        /// </summary>
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByCommonNameGroupIdAndCim10Ids(IntPtr vapi, int commonNameGroupId, int[] cim10Ids, int ncim10Ids);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByCommonNameGroupIdAndCim10IdsWithChildren(IntPtr vapi, int commonNameGroupId, int[] cim10Ids, int ncim10Ids);
        /// <summary>
        /// dateOfBirth is a pointer to a 64-bit seconds value, so IntPtr.Zero can stand for an
        /// unknown date; breastfeeding and gender travel as plain ints.
        /// </summary>
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByCommonNameGroupIdAndEpp(IntPtr vapi, int commonNameGroupId, IntPtr dateOfBirth, int weight, int breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, int gender);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByCommonNameGroupIdsAndEpp(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, IntPtr dateOfBirth, int weight, int breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, int gender);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchById(IntPtr vapi, int id);
        /// <summary>
        /// The name is marshalled as an ANSI zero-terminated string.
        /// </summary>
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]String name);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchByProductIdsAndEpp(IntPtr vapi, int[] productIds, int nproductIds, IntPtr dateOfBirth, int weight, int breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, int gender);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchPrecautionCim10CoupleAndChildrenByIds(IntPtr vapi, int[] productIds, int nproductIds, int[] cim10Ids, int ncim10Ids);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchPrecautionCim10CoupleByIds(IntPtr vapi, int[] productIds, int nproductIds, int[] cim10Ids, int ncim10Ids);
        [DllImport("dorroro.dll")] private static extern IntPtr PrecautionService_searchPrecautionEPPCoupleByIds(IntPtr vapi, int[] productIds, int nproductIds, IntPtr dateOfBirth, int weight, int breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, int gender);

        // Package-private
        internal override PrecautionService GetInstance (IntPtr vapi) {
            // Stores the handle and returns this same instance, so calling it again with another
            // handle points all later searches at that handle.
            this.vapi = vapi;
            return this;
        }


        public CommonNameGroupPrecautionList SearchByCommonNameGroupId (int commonNameGroupId) {
            IntPtr pl = PrecautionService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            // A zero pointer from the native search becomes null rather than an empty list.
            return pl != IntPtr.Zero ? new  CommonNameGroupPrecautionList(pl) : null;
        }

        public CommonNameGroupPrecautionCim10List SearchByCommonNameGroupIdAndCim10Ids (int commonNameGroupId, IEnumerable<int> cim10Ids) {
            IntPtr pl;
            // Copying into a List and then an array enumerates the input once and gives the native
            // call contiguous memory. An empty sequence sends a zero-length array with count 0,
            // and a null sequence throws ArgumentNullException from the List constructor.
            List<int> list = new List<int>(cim10Ids);
            int[] ref_cim10Ids = list.ToArray();
            pl = PrecautionService_searchByCommonNameGroupIdAndCim10Ids(vapi, commonNameGroupId, ref_cim10Ids, ref_cim10Ids.Length);
            return pl != IntPtr.Zero ? new  CommonNameGroupPrecautionCim10List(pl) : null;
        }

        public CommonNameGroupPrecautionCim10List SearchByCommonNameGroupIdAndCim10IdsWithChildren (int commonNameGroupId, IEnumerable<int> cim10Ids) {
            IntPtr pl;
            List<int> list = new List<int>(cim10Ids);
            int[] ref_cim10Ids = list.ToArray();
            // Marshals the arguments the same way as the method above; only the native entry point
            // differs.
            pl = PrecautionService_searchByCommonNameGroupIdAndCim10IdsWithChildren(vapi, commonNameGroupId, ref_cim10Ids, ref_cim10Ids.Length);
            return pl != IntPtr.Zero ? new  CommonNameGroupPrecautionCim10List(pl) : null;
        }

        public unsafe CommonNameGroupPrecautionEppList SearchByCommonNameGroupIdAndEpp (int commonNameGroupId, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Domain.Gender gender) {
            IntPtr pl;
            // Subtracting the UTC epoch gives seconds as a double, which the cast truncates to
            // long; for example, 2000-01-01 00:00 gives 946684800. DateTime subtraction uses ticks
            // only, so a Local or Unspecified date is taken as if it were UTC.
            long ref_dateOfBirth = dateOfBirth.HasValue ? (long)(((DateTime)dateOfBirth) - new DateTime(1970, 1 , 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            // Takes the address of the local long, which lives in this stack frame for the whole
            // native call. When no date is given, the native side gets a zero pointer rather than
            // a pointer to 0.
            IntPtr ptr_dateOfBirth = dateOfBirth.HasValue ? new IntPtr(&(ref_dateOfBirth)) : IntPtr.Zero;
            // Enum arguments are cast to their int values for the native side.
            pl = PrecautionService_searchByCommonNameGroupIdAndEpp(vapi, commonNameGroupId, ptr_dateOfBirth, weight, (int)breastfeeding, weeksOfAmenorrhoea, creatinClearance, (int)gender);
            return pl != IntPtr.Zero ? new  CommonNameGroupPrecautionEppList(pl) : null;
        }

        public unsafe CommonNameGroupPrecautionEppList SearchByCommonNameGroupIdsAndEpp (IEnumerable<int> commonNameGroupIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Domain.Gender gender) {
            IntPtr pl;
            List<int> list = new List<int>(commonNameGroupIds);
            // The id sequence is copied into an array first, then the date of birth is converted
            // exactly as in SearchByCommonNameGroupIdAndEpp.
            int[] ref_commonNameGroupIds = list.ToArray();
            long ref_dateOfBirth = dateOfBirth.HasValue ? (long)(((DateTime)dateOfBirth) - new DateTime(1970, 1 , 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            IntPtr ptr_dateOfBirth = dateOfBirth.HasValue ? new IntPtr(&(ref_dateOfBirth)) : IntPtr.Zero;
            pl = PrecautionService_searchByCommonNameGroupIdsAndEpp(vapi, ref_commonNameGroupIds, ref_commonNameGroupIds.Length, ptr_dateOfBirth, weight, (int)breastfeeding, weeksOfAmenorrhoea, creatinClearance, (int)gender);
            return pl != IntPtr.Zero ? new  CommonNameGroupPrecautionEppList(pl) : null;
        }

        public Precaution SearchById (int id) {
            IntPtr bean = PrecautionService_searchById(vapi, id);
            // Returns a single Precaution bean, or null when the native side returns a zero
            // pointer.
            return bean != IntPtr.Zero ? new  Precaution(bean) : null;
        }

        public PrecautionList SearchByName (String name) {
            // A null name is marshalled as a zero pointer.
            IntPtr pl = PrecautionService_searchByName(vapi, name);
            return pl != IntPtr.Zero ? new  PrecautionList(pl) : null;
        }

        public PrecautionList SearchByProductId (int productId) {
            IntPtr pl = PrecautionService_searchByProductId(vapi, productId);
            return pl != IntPtr.Zero ? new  PrecautionList(pl) : null;
        }

        public unsafe ProductPrecautionEppList SearchByProductIdsAndEpp (IEnumerable<int> productIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Domain.Gender gender) {
            IntPtr pl;
            List<int> list = new List<int>(productIds);
            int[] ref_productIds = list.ToArray();
            long ref_dateOfBirth = dateOfBirth.HasValue ? (long)(((DateTime)dateOfBirth) - new DateTime(1970, 1 , 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            // Handles the date of birth as in the other Epp searches: a pointer to Unix seconds,
            // or zero when there is no date.
            IntPtr ptr_dateOfBirth = dateOfBirth.HasValue ? new IntPtr(&(ref_dateOfBirth)) : IntPtr.Zero;
            // The product id array and its length are passed together; the result is a
            // ProductPrecautionEppList, or null.
            pl = PrecautionService_searchByProductIdsAndEpp(vapi, ref_productIds, ref_productIds.Length, ptr_dateOfBirth, weight, (int)breastfeeding, weeksOfAmenorrhoea, creatinClearance, (int)gender);
            return pl != IntPtr.Zero ? new  ProductPrecautionEppList(pl) : null;
        }

        public PrecautionCim10CoupleList SearchPrecautionCim10CoupleAndChildrenByIds (IEnumerable<int> productIds, IEnumerable<int> cim10Ids) {
            IntPtr pl;
            List<int> list = new List<int>(productIds);
            int[] ref_productIds = list.ToArray();
            List<int> list1 = new List<int>(cim10Ids);
            // Each id sequence is copied into its own array and passed with its own count, so the
            // two sequences may differ in length.
            int[] ref_cim10Ids = list1.ToArray();
            pl = PrecautionService_searchPrecautionCim10CoupleAndChildrenByIds(vapi, ref_productIds, ref_productIds.Length, ref_cim10Ids, ref_cim10Ids.Length);
            return pl != IntPtr.Zero ? new  PrecautionCim10CoupleList(pl) : null;
        }

        public PrecautionCim10CoupleList SearchPrecautionCim10CoupleByIds (IEnumerable<int> productIds, IEnumerable<int> cim10Ids) {
            IntPtr pl;
            List<int> list = new List<int>(productIds);
            int[] ref_productIds = list.ToArray();
            List<int> list1 = new List<int>(cim10Ids);
            int[] ref_cim10Ids = list1.ToArray();
            // Marshals the arguments as in SearchPrecautionCim10CoupleAndChildrenByIds; only the
            // native entry point differs.
            pl = PrecautionService_searchPrecautionCim10CoupleByIds(vapi, ref_productIds, ref_productIds.Length, ref_cim10Ids, ref_cim10Ids.Length);
            return pl != IntPtr.Zero ? new  PrecautionCim10CoupleList(pl) : null;
        }

        public unsafe PrecautionEPPCoupleList SearchPrecautionEPPCoupleByIds (IEnumerable<int> productIds, DateTime? dateOfBirth, int weight, Breastfeeding breastfeeding, int weeksOfAmenorrhoea, int creatinClearance, Domain.Gender gender) {
            IntPtr pl;
            List<int> list = new List<int>(productIds);
            int[] ref_productIds = list.ToArray();
            long ref_dateOfBirth = dateOfBirth.HasValue ? (long)(((DateTime)dateOfBirth) - new DateTime(1970, 1 , 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds : 0;
            // As in the other Epp searches, a missing date of birth goes over as IntPtr.Zero and a
            // present one as the address of its seconds value.
            IntPtr ptr_dateOfBirth = dateOfBirth.HasValue ? new IntPtr(&(ref_dateOfBirth)) : IntPtr.Zero;
            pl = PrecautionService_searchPrecautionEPPCoupleByIds(vapi, ref_productIds, ref_productIds.Length, ptr_dateOfBirth, weight, (int)breastfeeding, weeksOfAmenorrhoea, creatinClearance, (int)gender);
            // A non-zero result is wrapped in a PrecautionEPPCoupleList, and zero yields null.
            return pl != IntPtr.Zero ? new  PrecautionEPPCoupleList(pl) : null;
        }

    }

}
