/*
 * Wires the three native list exports for product search results into AbstractDalverexList as
 * delegates. GetInstance turns each raw item pointer into a SearchResultProductDTO.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    public class
    
SearchResultProductDTOList
 : AbstractDalverexList<SearchResultProductDTO> {
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTOList_getItem")]
        internal static extern IntPtr SearchResultProductDTOList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTOList_getCount")]
        internal static extern int SearchResultProductDTOList_getCount(IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTOList_release")]
        internal static extern void SearchResultProductDTOList_release(IntPtr list);
        internal
    SearchResultProductDTOList
    (IntPtr pointer) : base(pointer, new GetItemDelegate(SearchResultProductDTOList_getItem), new GetCountDelegate(SearchResultProductDTOList_getCount), new ReleaseDelegate(SearchResultProductDTOList_release)) {
    }
        /// <summary>
        /// Builds a new SearchResultProductDTO on every call without reuse. The same pointer passed
        /// twice therefore yields two separate wrappers.
        /// </summary>
        internal override SearchResultProductDTO GetInstance(IntPtr value) {
            return (
        new SearchResultProductDTO(value)
        );
        }
    }
}
