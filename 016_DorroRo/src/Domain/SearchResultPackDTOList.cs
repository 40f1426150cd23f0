/*
 * Binds the three native list exports for pack search results and hands them to
 * AbstractDalverexList as delegates. GetInstance wraps a raw item pointer as a
 * SearchResultPackDTO.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    public class
    
SearchResultPackDTOList
 : AbstractDalverexList<SearchResultPackDTO> {
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTOList_getItem")]
        internal static extern IntPtr SearchResultPackDTOList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTOList_getCount")]
        internal static extern int SearchResultPackDTOList_getCount(IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTOList_release")]
        internal static extern void SearchResultPackDTOList_release(IntPtr list);
        internal
    SearchResultPackDTOList
    (IntPtr pointer) : base(pointer, new GetItemDelegate(SearchResultPackDTOList_getItem), new GetCountDelegate(SearchResultPackDTOList_getCount), new ReleaseDelegate(SearchResultPackDTOList_release)) {
    }
        /// <summary>
        /// Each call creates a fresh SearchResultPackDTO, so two calls with the same pointer give
        /// two distinct wrapper objects.
        /// </summary>
        internal override SearchResultPackDTO GetInstance(IntPtr value) {
            return (
        new SearchResultPackDTO(value)
        );
        }
    }
}
