/*
 * Typed list over a native collection of active-substance records. Item lookup, count and release
 * are native functions handed to the list base at construction. GetInstance wraps each item
 * pointer into ActiveSubstanceInformation.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActiveSubstanceInformationList : AbstractDalverexList<ActiveSubstanceInformation>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveSubstanceInformationList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ActiveSubstanceInformationList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ActiveSubstanceInformationList_release(System.IntPtr list);

        internal ActiveSubstanceInformationList(System.IntPtr pointer) : base(pointer, ActiveSubstanceInformationList_getItem, ActiveSubstanceInformationList_getCount, ActiveSubstanceInformationList_release) {}

        /// <summary>
        /// Each call yields a new wrapper that owns the release of its item pointer.
        /// </summary>
        internal override ActiveSubstanceInformation GetInstance(System.IntPtr value)
        {
            return new ActiveSubstanceInformation(value);
        }
    }
}
