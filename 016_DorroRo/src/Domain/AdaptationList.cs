/*
 * Typed list over a native collection of adaptations. It passes the native item, count and release
 * functions to the list base and wraps each item pointer as an Adaptation.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptationList : AbstractDalverexList<Adaptation>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptationList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptationList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptationList_release(System.IntPtr list);

        internal AdaptationList(System.IntPtr pointer) : base(pointer, AdaptationList_getItem, AdaptationList_getCount, AdaptationList_release) {}

        /// <summary>
        /// Each item pointer gets a new wrapper.
        /// </summary>
        internal override Adaptation GetInstance(System.IntPtr value)
        {
            return new Adaptation(value);
        }
    }
}
