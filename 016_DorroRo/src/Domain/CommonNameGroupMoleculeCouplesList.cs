/*
 * Collection of CommonNameGroupMoleculeCouples elements over a native list, built on
 * AbstractDalverexList. The constructor gives the base the dorroro.dll exports for indexed item
 * access, count and release. GetInstance maps each item pointer to a managed element.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupMoleculeCouples
    /// </summary>
    public class CommonNameGroupMoleculeCouplesList :
        AbstractDalverexList<CommonNameGroupMoleculeCouples>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouplesList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupMoleculeCouplesList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupMoleculeCouplesList_release(System.IntPtr list);

        /// <summary>
        /// The externs are passed as method groups in the order item getter, count, release,
        /// matching the base constructor.
        /// </summary>
        internal CommonNameGroupMoleculeCouplesList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupMoleculeCouplesList_getItem,
                 CommonNameGroupMoleculeCouplesList_getCount,
                 CommonNameGroupMoleculeCouplesList_release)
        {
        }

        /// <summary>
        /// Wraps the item pointer as a new element without checking it for IntPtr.Zero.
        /// </summary>
        override internal CommonNameGroupMoleculeCouples GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupMoleculeCouples(value);
        }
    }

}
