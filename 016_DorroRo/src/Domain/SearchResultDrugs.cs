/*
 * Holds the outcome of a drug search as four native lists: common-name groups, packs, products and
 * UCDs. Each list is fetched through its own exported function and wrapped in the matching list
 * type. SearchDrugService returns these records from its drug searches when the native call gives
 * a non-zero handle. The record itself is released by Dispose, which zeroes the handle, or by the
 * finalizer when the handle is still set.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultDrugs : DalverexBean
    {
        // Getters
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugs_getCommonNameGroups")]
        internal extern static IntPtr SearchResultDrugs_getCommonNameGroups(IntPtr instance);

        public SearchResultCommonNameGroupDTOList CommonNameGroups
        {
            get
            {
                // Every read of this property calls the native getter again and builds a new list
                // wrapper, so reading it twice yields two wrappers; keeping one in a local avoids
                // repeated native calls. The pointer is wrapped as returned, whatever its value.
                return new SearchResultCommonNameGroupDTOList(SearchResultDrugs_getCommonNameGroups(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugs_getPacks")]
        internal extern static IntPtr SearchResultDrugs_getPacks(IntPtr instance);

        public SearchResultPackDTOList Packs
        {
            get
            {
                return new SearchResultPackDTOList(SearchResultDrugs_getPacks(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugs_getProducts")]
        internal extern static IntPtr SearchResultDrugs_getProducts(IntPtr instance);

        public SearchResultProductDTOList Products
        {
            get
            {
                return new SearchResultProductDTOList(SearchResultDrugs_getProducts(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugs_getUcds")]
        internal extern static IntPtr SearchResultDrugs_getUcds(IntPtr instance);

        public SearchResultUcdDTOList Ucds
        {
            get
            {
                return new SearchResultUcdDTOList(SearchResultDrugs_getUcds(_pointer));
            }
        }
        // ********************************************************************************************

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugs_release")]
        internal extern static void SearchResultDrugs_release(IntPtr list);

        internal SearchResultDrugs(IntPtr pointer) : base(pointer) { }

        // Destructor
        ~SearchResultDrugs()
        {
            // Only a non-zero handle is released, so a record already disposed is not released
            // again here.
            if (_pointer != IntPtr.Zero)
            {
                SearchResultDrugs_release(_pointer);
            }
        }

        public void Dispose()
        {
            SearchResultDrugs_release(_pointer);
            // Zeroing the handle after the release keeps the finalizer from repeating it.
            _pointer = IntPtr.Zero;
        }
    }
}
