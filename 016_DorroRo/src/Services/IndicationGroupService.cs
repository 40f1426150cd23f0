/*
 * Runs indication group lookups in dorroro.dll against a native handle and wraps each returned
 * pointer in a domain object. GetInstance has to run first: it stores the handle that every search
 * passes as its first argument, then returns this same object, so the service holds one handle at
 * a time. Each search calls the native function, wraps a non-zero pointer and returns null for a
 * zero one. Only PostIndexingHealthTerminologyByProductIds converts its input, copying a sequence
 * of product ids into an array sent with its length.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DorroRo.Services
{
    public class IndicationGroupService : AbstractDalverexService<IndicationGroupService>
    {
        /// <summary>
        /// Native handle passed to every call. It stays IntPtr.Zero until GetInstance stores a
        /// value.
        /// </summary>
        private System.IntPtr vapi;

        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_postIndexingHealthTerminologyByProductIds")]
        private static extern System.IntPtr IndicationGroupService_postIndexingHealthTerminologyByProductIds(System.IntPtr vapi, int[] productIds, int nproductIds);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByCim10Id")]
        private static extern System.IntPtr IndicationGroupService_searchByCim10Id(System.IntPtr vapi, int cim10Id);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByCispId")]
        private static extern System.IntPtr IndicationGroupService_searchByCispId(System.IntPtr vapi, int cispId);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByCommonNameGroupId")]
        private static extern System.IntPtr IndicationGroupService_searchByCommonNameGroupId(System.IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchById")]
        private static extern System.IntPtr IndicationGroupService_searchById(System.IntPtr vapi, int indicationGroupId);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByIndicationId")]
        private static extern System.IntPtr IndicationGroupService_searchByIndicationId(System.IntPtr vapi, int indicationId);
        /// <summary>
        /// The name is marshaled as an ANSI, null-terminated C string for the native search.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByName")]
        private static extern System.IntPtr IndicationGroupService_searchByName(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string name);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchByProductId")]
        private static extern System.IntPtr IndicationGroupService_searchByProductId(System.IntPtr vapi, int productId);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupService_searchBySfmgId")]
        private static extern System.IntPtr IndicationGroupService_searchBySfmgId(System.IntPtr vapi, int sfmgId);

        /// <summary>
        /// Stores the handle and returns this instance rather than a new one, so calling it again
        /// replaces the handle for all later searches.
        /// </summary>
        internal override IndicationGroupService GetInstance(System.IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public Domain.IndicationGroupScoreList PostIndexingHealthTerminologyByProductIds(IEnumerable<int> productIds)
        {
            // Copying into a list and then an array fixes the ids in order before the native call.
            // For example, {4, 9, 4} becomes an array of length 3 with the duplicate kept, and an
            // empty sequence sends length 0. A null sequence throws ArgumentNullException from the
            // List constructor.
            int[] productIdsArray =new List<int>(productIds).ToArray();
            System.IntPtr p = IndicationGroupService_postIndexingHealthTerminologyByProductIds(this.vapi, productIdsArray, productIdsArray.Length);
            // A zero pointer from the native side becomes null, not an empty list.
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupScoreList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByCim10Id(int cim10Id)
        {
            System.IntPtr p = IndicationGroupService_searchByCim10Id(this.vapi, cim10Id);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByCispId(int cispId)
        {
            System.IntPtr p = IndicationGroupService_searchByCispId(this.vapi, cispId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            System.IntPtr p = IndicationGroupService_searchByCommonNameGroupId(this.vapi, commonNameGroupId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        /// <summary>
        /// This is the only search here that returns a single IndicationGroup; the others return
        /// IndicationGroupList.
        /// </summary>
        public Domain.IndicationGroup SearchById(int indicationGroupId)
        {
            System.IntPtr p = IndicationGroupService_searchById(this.vapi, indicationGroupId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroup(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByIndicationId(int indicationId)
        {
            System.IntPtr p = IndicationGroupService_searchByIndicationId(this.vapi, indicationId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByName(string name)
        {
            // The name is passed straight through, and under LPStr marshaling a null name reaches
            // the native function as a null pointer.
            System.IntPtr p = IndicationGroupService_searchByName(this.vapi, name);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchByProductId(int productId)
        {
            System.IntPtr p = IndicationGroupService_searchByProductId(this.vapi, productId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }

        public Domain.IndicationGroupList SearchBySfmgId(int sfmgId)
        {
            System.IntPtr p = IndicationGroupService_searchBySfmgId(this.vapi, sfmgId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationGroupList(p);
            }
            return null;
        }
    }
}
