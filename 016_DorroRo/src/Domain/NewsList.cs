/*
 * Presents a native news list as an AbstractDalverexList<News>. The native item, count and release
 * functions go to the base class, and GetInstance wraps each item pointer in a News.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsList : AbstractDalverexList<News>
    {
        [DllImport("dorroro.dll")]
        internal static extern nint NewsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 NewsList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void NewsList_release(IntPtr list);

        internal NewsList(IntPtr pointer) : base(pointer, NewsList_getItem, NewsList_getCount, NewsList_release)
        {

        }
        internal override News GetInstance(IntPtr value)
        {
            return new News(value);
        }
    }
}
