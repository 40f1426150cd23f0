/*
 * Wraps a native list of SearchResultUcdDTO items held by the dorroro library. It hands the shared
 * list base class the three native entry points for item lookup, count and release, and supplies a
 * way to turn each raw item pointer into a managed SearchResultUcdDTO.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultUcdDTOList : AbstractDalverexList<SearchResultUcdDTO>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SearchResultUcdDTOList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SearchResultUcdDTOList_getCount(IntPtr list);

        [DllImport("dorroro")]
        internal static extern void SearchResultUcdDTOList_release(IntPtr list);
        #endregion

        internal SearchResultUcdDTOList(IntPtr pointer) : base(pointer,
                    SearchResultUcdDTOList_getItem, SearchResultUcdDTOList_getCount, SearchResultUcdDTOList_release)
        {
        }

        /// <summary>
        /// Wraps the item pointer as given, with no IntPtr.Zero check.
        /// </summary>
        internal override SearchResultUcdDTO GetInstance(IntPtr value)
        {
            return new SearchResultUcdDTO(value);
        }
    }
}
