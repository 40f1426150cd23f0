/*
 * Typed list over a native collection of dose ranges. The constructor passes the handle and the
 * native getItem, getCount and release functions to the list base. GetInstance supplies the
 * per-item wrapping into ActivePrincipleDoseRange.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDoseRangeList : AbstractDalverexList<ActivePrincipleDoseRange>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoseRangeList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ActivePrincipleDoseRangeList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDoseRangeList_release(System.IntPtr list);

        internal ActivePrincipleDoseRangeList(System.IntPtr pointer) : base(pointer, ActivePrincipleDoseRangeList_getItem, ActivePrincipleDoseRangeList_getCount, ActivePrincipleDoseRangeList_release) {}

        /// <summary>
        /// No zero check is made here, so whatever pointer arrives is wrapped as is.
        /// </summary>
        internal override ActivePrincipleDoseRange GetInstance(System.IntPtr value)
        {
            return new ActivePrincipleDoseRange(value);
        }
    }
}
