/*
 * Typed list of CommonNameGroupMoleculeCouple items backed by a native list. The constructor hands
 * AbstractDalverexList the dorroro.dll exports for item lookup, count and release. GetInstance
 * wraps each item pointer as a couple.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A collection of CommonNameGroupMoleculeCouple
    /// </summary>
    public class CommonNameGroupMoleculeCoupleList :
        AbstractDalverexList<CommonNameGroupMoleculeCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCoupleList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int
            CommonNameGroupMoleculeCoupleList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupMoleculeCoupleList_release(System.IntPtr list);

        /// <summary>
        /// The method groups must follow the base constructor's parameter order: item getter,
        /// count, release.
        /// </summary>
        internal CommonNameGroupMoleculeCoupleList(System.IntPtr pointer) :
            base(pointer, CommonNameGroupMoleculeCoupleList_getItem,
                 CommonNameGroupMoleculeCoupleList_getCount,
                 CommonNameGroupMoleculeCoupleList_release)
        {
        }

        /// <summary>
        /// Builds a new couple for the pointer as given; a zero pointer is not filtered here.
        /// </summary>
        override internal CommonNameGroupMoleculeCouple GetInstance(System.IntPtr value)
        {
            return new CommonNameGroupMoleculeCouple(value);
        }
    }

}
