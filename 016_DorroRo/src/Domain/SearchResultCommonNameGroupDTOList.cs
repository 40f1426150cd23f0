/*
 * Adapts the generic native-list base to common-name-group records by handing it delegates for
 * three exported list functions: get an item by index, get the count, and release the list. The
 * base class drives those delegates, and GetInstance turns each item pointer into a
 * SearchResultCommonNameGroupDTO wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultCommonNameGroupDTOList : AbstractDalverexList<SearchResultCommonNameGroupDTO>
    {
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTOList_getItem")]
        internal extern static IntPtr SearchResultCommonNameGroupDTOList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTOList_getCount")]
        internal extern static int SearchResultCommonNameGroupDTOList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTOList_release")]
        internal extern static void SearchResultCommonNameGroupDTOList_release(IntPtr list);


        /// <summary>
        /// Each delegate must match its extern's signature: the item function takes the list handle
        /// and an index, while the count and release functions take only the handle.
        /// </summary>
        internal SearchResultCommonNameGroupDTOList(IntPtr pointer) : base(pointer,
            new AbstractDalverexList<SearchResultCommonNameGroupDTO>.GetItemDelegate(SearchResultCommonNameGroupDTOList_getItem),
            new AbstractDalverexList<SearchResultCommonNameGroupDTO>.GetCountDelegate(SearchResultCommonNameGroupDTOList_getCount),
            new AbstractDalverexList<SearchResultCommonNameGroupDTO>.ReleaseDelegate(SearchResultCommonNameGroupDTOList_release)
        )
        { }

        /// <summary>
        /// A new wrapper is created on every call around the pointer the base class supplies.
        /// </summary>
        internal override SearchResultCommonNameGroupDTO GetInstance(IntPtr value)
        {
            return new SearchResultCommonNameGroupDTO(value);
        }
    }
}
