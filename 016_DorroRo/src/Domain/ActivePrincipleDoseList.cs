/*
 * Typed list over a native collection of doses. The list base receives the native functions for
 * item lookup, count and release, and GetInstance turns each item pointer into an
 * ActivePrincipleDose wrapper.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDoseList : AbstractDalverexList<ActivePrincipleDose>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoseList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ActivePrincipleDoseList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDoseList_release(System.IntPtr list);

        internal ActivePrincipleDoseList(System.IntPtr pointer) : base(pointer, ActivePrincipleDoseList_getItem, ActivePrincipleDoseList_getCount, ActivePrincipleDoseList_release) {}

        /// <summary>
        /// Called once per item pointer, and every call builds a new wrapper.
        /// </summary>
        internal override ActivePrincipleDose GetInstance(System.IntPtr value)
        {
            return new ActivePrincipleDose(value);
        }
    }
}
