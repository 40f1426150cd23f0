/*
 * Exposes a native indicator list through AbstractDalverexList by handing over the list pointer
 * and its getItem, getCount and release entry points. GetInstance builds an Indicator around each
 * item pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicatorList : AbstractDalverexList<Indicator>
    {
        [DllImport("dorroro.dll", EntryPoint="IndicatorList_getItem")]
        internal static extern System.IntPtr IndicatorList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="IndicatorList_getCount")]
        internal static extern int IndicatorList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="IndicatorList_release")]
        internal static extern void IndicatorList_release(System.IntPtr list);

        internal IndicatorList(System.IntPtr pointer) : base(pointer, IndicatorList_getItem, IndicatorList_getCount, IndicatorList_release)
        {

        }

        /// <summary>
        /// Every call creates a fresh wrapper with its own finalizer.
        /// </summary>
        internal override Indicator GetInstance(System.IntPtr value)
        {
            return new Indicator(value);
        }
    }
}
