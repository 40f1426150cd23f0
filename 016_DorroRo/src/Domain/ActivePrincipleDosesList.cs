/*
 * Typed list over a native collection of dosing records. The constructor gives the list base the
 * native item, count and release functions, and GetInstance wraps each item pointer as
 * ActivePrincipleDoses.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDosesList : AbstractDalverexList<ActivePrincipleDoses>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDosesList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ActivePrincipleDosesList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDosesList_release(System.IntPtr list);

        internal ActivePrincipleDosesList(System.IntPtr pointer) : base(pointer, ActivePrincipleDosesList_getItem, ActivePrincipleDosesList_getCount, ActivePrincipleDosesList_release) {}

        /// <summary>
        /// Every call builds a new wrapper.
        /// </summary>
        internal override ActivePrincipleDoses GetInstance(System.IntPtr value)
        {
            return new ActivePrincipleDoses(value);
        }
    }
}
