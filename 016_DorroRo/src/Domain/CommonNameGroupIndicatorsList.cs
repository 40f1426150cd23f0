/*
 * Collection of CommonNameGroupIndicators elements over a native list, on top of
 * AbstractDalverexList. The constructor gives the base the dorroro.dll exports for indexed item
 * access, count and release. GetInstance maps each item pointer to a managed element.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupIndicators
    /// </summary>
    public class CommonNameGroupIndicatorsList :
        AbstractDalverexList<CommonNameGroupIndicators>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupIndicatorsList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupIndicatorsList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupIndicatorsList_release(System.IntPtr list);

        /// <summary>
        /// The externs are passed in the order the base constructor expects: item getter, count,
        /// release.
        /// </summary>
        internal CommonNameGroupIndicatorsList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupIndicatorsList_getItem,
                 CommonNameGroupIndicatorsList_getCount,
                 CommonNameGroupIndicatorsList_release)
        {
        }

        /// <summary>
        /// Wraps the pointer as a new element; no IntPtr.Zero test is made here.
        /// </summary>
        override internal CommonNameGroupIndicators GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupIndicators(value);
        }
    }

}
