/*
 * Searches side effects and the apparatus linked to them, and ranks drugs by how often a given
 * side effect occurs, all through native calls to the dorroro library that use a handle stored by
 * GetInstance. Methods that accept id collections first copy them into int arrays. They then pass
 * each array together with its length, so the native code knows how many elements to read. Each
 * returned pointer is wrapped in the matching domain type, and a zero pointer becomes null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    public class SideEffectService : AbstractDalverexService<SideEffectService>
    {
        #region PInvoke
        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchApparatusByProductId(IntPtr vapi, int productId);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchApparatusBySideEffectId(IntPtr vapi, int sideEffectId);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchApparatusBySideEffectName(IntPtr vapi, 
            [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchByCommonNameGroupIds(IntPtr vapi, int[] commonNameGroupIds,
            int ncommonNameGroupIds);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchById(IntPtr vapi, int sideEffectId);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchByName(IntPtr vapi, 
            [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_searchByProductId(IntPtr vapi, int productId);

        [DllImport("dorroro")]
        static extern IntPtr SideEffectService_sortDrugsBySideEffectFrequency(IntPtr vapi,
            int[] productIds, int nproductIds, int[] packIds, int npackIds, int[] commonNameGroupIds,
            int ncommonNameGroupIds, int[] ucdIds, int nucdIds, int sideEffectId);
        #endregion

        /// <summary>
        /// Native handle used by every query here. It holds IntPtr.Zero until GetInstance assigns
        /// it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Stores the handle and returns this same object, so a second call replaces the handle
        /// used by all the queries.
        /// </summary>
        internal override SideEffectService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public Domain.ApparatusList SearchApparatusByProductId(int productId)
        {
            var p = SideEffectService_searchApparatusByProductId(vapi, productId);
            return p != IntPtr.Zero ? new Domain.ApparatusList(p) : null;
        }

        /// <summary>
        /// Unlike the other two apparatus searches, this one returns a single Apparatus, not a
        /// list.
        /// </summary>
        public Domain.Apparatus SearchApparatusBySideEffectId(int sideEffectId)
        {
            var p = SideEffectService_searchApparatusBySideEffectId(vapi, sideEffectId);
            return p != IntPtr.Zero ? new Domain.Apparatus(p) : null;
        }

        public Domain.ApparatusList SearchApparatusBySideEffectName(string name)
        {
            var p = SideEffectService_searchApparatusBySideEffectName(vapi, name);
            return p != IntPtr.Zero ? new Domain.ApparatusList(p) : null;
        }

        public Domain.CommonNameGroupSideEffectList SearchByCommonNameGroupIds(IEnumerable<int> commonNameGroupIds)
        {
            // Copying into a list and then into an array gives the marshaller a plain int[]. A
            // null collection throws ArgumentNullException in the List constructor, and an empty
            // one sends a length of 0.
            var commonNameGroupIdArray = (new List<int>(commonNameGroupIds)).ToArray();
            // The native function receives only a pointer to the array, so the element count must
            // travel beside it. For ids {3, 7}, the array has two elements and 2 is passed.
            var p = SideEffectService_searchByCommonNameGroupIds(vapi, commonNameGroupIdArray,
                    commonNameGroupIdArray.Length);
            return p != IntPtr.Zero ? new Domain.CommonNameGroupSideEffectList(p) : null;
        }

        public Domain.SideEffect SearchById(int sideEffectId)
        {
            var p = SideEffectService_searchById(vapi, sideEffectId);
            return p != IntPtr.Zero ? new Domain.SideEffect(p) : null;
        }

        public Domain.SideEffectList SearchByName(string name)
        {
            var p = SideEffectService_searchByName(vapi, name);
            return p != IntPtr.Zero ? new Domain.SideEffectList(p) : null;
        }

        /// <summary>
        /// Results come back as a ProductSideEffectList, not a SideEffectList, so the entries are
        /// product-specific side-effect records.
        /// </summary>
        public Domain.ProductSideEffectList SearchByProductId(int productId)
        {
            var p = SideEffectService_searchByProductId(vapi, productId);
            return p != IntPtr.Zero ? new Domain.ProductSideEffectList(p) : null;
        }

        /// <summary>
        /// Ranks the drugs given by four id collections, which may be products, packs, common-name
        /// groups or UCD ids, by the frequency of the given side effect.
        /// </summary>
        public Domain.OrderedDrugsSideEffect SortDrugsBySideEffectFrequency(IEnumerable<int> productIds,
            IEnumerable<int> packIds, IEnumerable<int> commonNameGroupIds, IEnumerable<int> ucdIds,
            int sideEffectId)
        {
            // Each collection becomes its own array so that it can be paired with its own length
            // in the native call. An empty collection is allowed and gives length 0, but null
            // throws before any native call is made.
            var productIdArray = (new List<int>(productIds)).ToArray();
            var packIdArray = (new List<int>(packIds)).ToArray();
            var commonNameGroupIdArray = (new List<int>(commonNameGroupIds)).ToArray();
            var ucdIdArray = (new List<int>(ucdIds)).ToArray();
            // Arguments go in array-then-length pairs in the order the native signature declares,
            // so swapping any pair would make the native code read the wrong counts.
            var p = SideEffectService_sortDrugsBySideEffectFrequency(vapi,
                productIdArray, productIdArray.Length,
                packIdArray, packIdArray.Length,
                commonNameGroupIdArray, commonNameGroupIdArray.Length,
                ucdIdArray, ucdIdArray.Length,
                sideEffectId);
            return p != IntPtr.Zero ? new Domain.OrderedDrugsSideEffect(p) : null;
        }
    }
}
