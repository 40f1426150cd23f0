/*
 * Exposes a native list of links as a typed list. The constructor gives the base class the native
 * item, count and release entry points, and GetInstance wraps each raw item handle as a NewsLink.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsLinkList : AbstractDalverexList<NewsLink>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NewsLinkList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int NewsLinkList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void NewsLinkList_release(IntPtr list);

        internal NewsLinkList(IntPtr pointer) : base(pointer, NewsLinkList_getItem, NewsLinkList_getCount, NewsLinkList_release) 
        {
        }
        internal override NewsLink GetInstance(IntPtr value)
        {
            return new NewsLink(value);
        }
    }
}
