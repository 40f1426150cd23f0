/*
 * Wraps a native list of LpprReimbursementCouple entries, binding the dorroro.dll item, count and
 * release functions that the base list class is given.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprReimbursementCouple objects
    /// </summary>
    public class LpprReimbursementCoupleList : AbstractDalverexList<LpprReimbursementCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprReimbursementCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprReimbursementCoupleList_release(IntPtr list);

        internal LpprReimbursementCoupleList(IntPtr pointer) : base(pointer, LpprReimbursementCoupleList_getItem, LpprReimbursementCoupleList_getCount, LpprReimbursementCoupleList_release)
        {}

        /// <summary>
        /// Each item pointer is wrapped in a new LpprReimbursementCouple, whose finalizer frees it
        /// unless Dispose has already zeroed it.
        /// </summary>
        internal override LpprReimbursementCouple GetInstance(IntPtr value) => new LpprReimbursementCouple(value);
    }
}
