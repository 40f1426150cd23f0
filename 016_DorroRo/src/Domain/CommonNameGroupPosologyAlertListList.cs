/*
 * Typed list of CommonNameGroupPosologyAlertList items backed by a native list in dorroro.dll. The
 * constructor hands AbstractDalverexList the exports for item lookup, count and release.
 * GetInstance turns each item pointer into a managed element.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupPosologyAlertList
    /// </summary>
    public class CommonNameGroupPosologyAlertListList :
        AbstractDalverexList<CommonNameGroupPosologyAlertList>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupPosologyAlertListList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupPosologyAlertListList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupPosologyAlertListList_release(System.IntPtr list);

        /// <summary>
        /// The three externs are given as method groups in the order item getter, count, release,
        /// which the base constructor expects.
        /// </summary>
        internal CommonNameGroupPosologyAlertListList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupPosologyAlertListList_getItem,
                 CommonNameGroupPosologyAlertListList_getCount,
                 CommonNameGroupPosologyAlertListList_release)
        {
        }

        /// <summary>
        /// Creates a new element for the pointer as given; zero pointers are not filtered.
        /// </summary>
        override internal CommonNameGroupPosologyAlertList GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupPosologyAlertList(value);
        }
    }

}
