/*
 * Collection of CommonNameGroupFull elements over a native list, built on AbstractDalverexList.
 * The constructor supplies the base with the dorroro.dll exports for item access, count and
 * release. GetInstance maps each item pointer to its managed element.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupFull
    /// </summary>
    public class CommonNameGroupFullList :
        AbstractDalverexList<CommonNameGroupFull>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFullList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupFullList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupFullList_release(System.IntPtr list);

        /// <summary>
        /// Passes the externs as method groups in the base constructor's order: item getter, count,
        /// release.
        /// </summary>
        internal CommonNameGroupFullList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupFullList_getItem,
                 CommonNameGroupFullList_getCount,
                 CommonNameGroupFullList_release)
        {
        }

        /// <summary>
        /// Creates a new CommonNameGroupFull for the pointer as given; a zero pointer is not
        /// filtered here.
        /// </summary>
        override internal CommonNameGroupFull GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupFull(value);
        }
    }

}
