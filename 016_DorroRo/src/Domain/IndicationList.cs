/*
 * Adapts a native indication list to AbstractDalverexList<Indication> by passing the list pointer
 * and its getItem, getCount and release entry points. GetInstance wraps each item pointer in an
 * Indication.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationList : AbstractDalverexList<Indication>
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationList_getItem")]
        internal static extern System.IntPtr IndicationList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="IndicationList_getCount")]
        internal static extern int IndicationList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="IndicationList_release")]
        internal static extern void IndicationList_release(System.IntPtr list);

        internal IndicationList(System.IntPtr pointer) : base(pointer, IndicationList_getItem, IndicationList_getCount, IndicationList_release)
        {

        }

        /// <summary>
        /// Returns a new Indication on every call, even when the same pointer is passed twice.
        /// </summary>
        internal override Indication GetInstance(System.IntPtr value)
        {
            return new Indication(value);
        }
    }
}
