/*
 * Typed collection over a native list whose items become CommonNameGroupDrugInteractionClassList
 * objects, built on AbstractDalverexList. The constructor hands the base three dorroro.dll
 * exports: item lookup by index, count and release. GetInstance turns an item pointer into a
 * managed element.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupDrugInteractionClassList
    /// </summary>
    public class CommonNameGroupDrugInteractionClassListList :
        AbstractDalverexList<CommonNameGroupDrugInteractionClassList>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupDrugInteractionClassListList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupDrugInteractionClassListList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupDrugInteractionClassListList_release(System.IntPtr list);

        /// <summary>
        /// The three externs are passed as method groups in the order item, count, release, which
        /// is the order the base constructor takes them.
        /// </summary>
        internal CommonNameGroupDrugInteractionClassListList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupDrugInteractionClassListList_getItem,
                 CommonNameGroupDrugInteractionClassListList_getCount,
                 CommonNameGroupDrugInteractionClassListList_release)
        {
        }

        /// <summary>
        /// Wraps the given item pointer as a new element without testing it for IntPtr.Zero.
        /// </summary>
        override internal CommonNameGroupDrugInteractionClassList GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupDrugInteractionClassList(value);
        }
    }

}
