/*
 * Collection of CommonNameGroupPosologyRouteList elements over a native list, on top of
 * AbstractDalverexList. The constructor passes the base the dorroro.dll exports for indexed item
 * access, count and release. GetInstance maps each item pointer to its managed wrapper.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupPosologyRouteList
    /// </summary>
    public class CommonNameGroupPosologyRouteListList :
        AbstractDalverexList<CommonNameGroupPosologyRouteList>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupPosologyRouteListList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupPosologyRouteListList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupPosologyRouteListList_release(System.IntPtr list);

        /// <summary>
        /// The method groups convert to the base's delegate parameters and must stay in the order
        /// item getter, count, release.
        /// </summary>
        internal CommonNameGroupPosologyRouteListList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupPosologyRouteListList_getItem,
                 CommonNameGroupPosologyRouteListList_getCount,
                 CommonNameGroupPosologyRouteListList_release)
        {
        }

        /// <summary>
        /// Wraps the item pointer as a new element, with no IntPtr.Zero check at this point.
        /// </summary>
        override internal CommonNameGroupPosologyRouteList GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupPosologyRouteList(value);
        }
    }

}
