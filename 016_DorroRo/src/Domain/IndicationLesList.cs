/*
 * Gives access to a native list of LES indications by supplying the list pointer and its three
 * entry points to AbstractDalverexList. GetInstance produces one IndicationLes wrapper per raw
 * item pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationLesList : AbstractDalverexList<IndicationLes>
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationLesList_getItem")]
        internal static extern System.IntPtr IndicationLesList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="IndicationLesList_getCount")]
        internal static extern int IndicationLesList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="IndicationLesList_release")]
        internal static extern void IndicationLesList_release(System.IntPtr list);

        internal IndicationLesList(System.IntPtr pointer) : base(pointer, IndicationLesList_getItem, IndicationLesList_getCount, IndicationLesList_release)
        {

        }

        /// <summary>
        /// Builds a new wrapper on each call, and that wrapper has a finalizer that releases the
        /// item pointer.
        /// </summary>
        internal override IndicationLes GetInstance(System.IntPtr value)
        {
            return new IndicationLes(value);
        }
    }
}
