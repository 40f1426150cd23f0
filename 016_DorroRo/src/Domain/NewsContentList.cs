/*
 * Presents a native list of content entries as an AbstractDalverexList<NewsContent>. The three
 * native list functions go to the base class, and each item pointer is wrapped in a new
 * NewsContent.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsContentList : AbstractDalverexList<NewsContent>
    {

        [DllImport("dorroro.dll")]
        internal static extern nint NewsContentList_getItem(nint list, int index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 NewsContentList_getCount(nint list);

        [DllImport("dorroro.dll")]
        internal static extern void NewsContentList_release(nint list);

        internal NewsContentList(nint pointer) : base(pointer, NewsContentList_getItem, NewsContentList_getCount, NewsContentList_release)
        {

        }

        internal override NewsContent GetInstance(nint value)
        {
            return new NewsContent(value);
        }
    }
}
