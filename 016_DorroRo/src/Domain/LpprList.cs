/*
 * Wraps a native list of Lppr records, binding its dorroro.dll item, count and release functions
 * for the base list class.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of Lppr objects
    /// </summary>
    public class LpprList : AbstractDalverexList<Lppr>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprList_release(IntPtr list);

        internal LpprList(IntPtr pointer) : base(pointer, LpprList_getItem, LpprList_getCount, LpprList_release)
        {}

        /// <summary>
        /// Builds a new Lppr around each item pointer it is given; that Lppr then releases the
        /// pointer when finalized.
        /// </summary>
        internal override Lppr GetInstance(IntPtr value) => new Lppr(value);
    }
}
