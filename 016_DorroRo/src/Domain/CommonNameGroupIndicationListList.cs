/*
 * Typed list of CommonNameGroupIndicationList items backed by a native list in dorroro.dll. The
 * constructor hands AbstractDalverexList the exports for item lookup, count and release.
 * GetInstance wraps each item pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupIndicationList
    /// </summary>
    public class CommonNameGroupIndicationListList :
        AbstractDalverexList<CommonNameGroupIndicationList>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupIndicationListList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupIndicationListList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupIndicationListList_release(System.IntPtr list);

        /// <summary>
        /// The method groups convert to the base's delegate parameters and must follow its order:
        /// item, count, release.
        /// </summary>
        internal CommonNameGroupIndicationListList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupIndicationListList_getItem,
                 CommonNameGroupIndicationListList_getCount,
                 CommonNameGroupIndicationListList_release)
        {
        }

        /// <summary>
        /// Wraps the item pointer without checking it for IntPtr.Zero.
        /// </summary>
        override internal CommonNameGroupIndicationList GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupIndicationList(value);
        }
    }

}
