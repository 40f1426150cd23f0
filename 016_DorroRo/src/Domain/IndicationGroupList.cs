/*
 * Exposes a native list of indication groups by handing the list pointer and its getItem, getCount
 * and release entry points to AbstractDalverexList. GetInstance turns each raw item pointer into
 * an IndicationGroup wrapper.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationGroupList : AbstractDalverexList<IndicationGroup>
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupList_getItem")]
        internal static extern System.IntPtr IndicationGroupList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupList_getCount")]
        internal static extern int IndicationGroupList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupList_release")]
        internal static extern void IndicationGroupList_release(System.IntPtr list);

        internal IndicationGroupList(System.IntPtr pointer) : base(pointer, IndicationGroupList_getItem, IndicationGroupList_getCount, IndicationGroupList_release)
        {

        }

        /// <summary>
        /// Each call builds a new wrapper, and that wrapper's finalizer releases the item pointer
        /// it holds.
        /// </summary>
        internal override IndicationGroup GetInstance(System.IntPtr value)
        {
            return new IndicationGroup(value);
        }
    }
}
