/*
 * Binds the native search-result list functions to the generic list base. The base calls them
 * through delegates for item lookup, count and release, while GetInstance wraps each returned item
 * pointer in a SearchResultDTO.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultDTOList : AbstractDalverexList<SearchResultDTO>
    {
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTOList_getItem")]
        internal extern static IntPtr SearchResultDTOList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTOList_getCount")]
        internal extern static int SearchResultDTOList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTOList_release")]
        internal extern static void SearchResultDTOList_release(IntPtr list);


        /// <summary>
        /// SearchDrugService.Search builds this list only after the native search has returned a
        /// non-zero handle.
        /// </summary>
        internal SearchResultDTOList(IntPtr pointer) : base(pointer,
            new AbstractDalverexList<SearchResultDTO>.GetItemDelegate(SearchResultDTOList_getItem),
            new AbstractDalverexList<SearchResultDTO>.GetCountDelegate(SearchResultDTOList_getCount),
            new AbstractDalverexList<SearchResultDTO>.ReleaseDelegate(SearchResultDTOList_release)
        )
        { }

        internal override SearchResultDTO GetInstance(IntPtr value)
        {
            return new SearchResultDTO(value);
        }
    }
}
