/*
 * Wraps a native list of LpprReimbursementScheduleItem entries. It supplies the base list class
 * with the dorroro.dll functions that fetch an item by index, return the count and free the list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprReimbursementScheduleItem objects
    /// </summary>
    public class LpprReimbursementScheduleItemList : AbstractDalverexList<LpprReimbursementScheduleItem>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementScheduleItemList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprReimbursementScheduleItemList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprReimbursementScheduleItemList_release(IntPtr list);

        internal LpprReimbursementScheduleItemList(IntPtr pointer) : base(pointer, LpprReimbursementScheduleItemList_getItem, LpprReimbursementScheduleItemList_getCount, LpprReimbursementScheduleItemList_release)
        {}

        /// <summary>
        /// Each item pointer becomes a new LpprReimbursementScheduleItem, which releases it when
        /// disposed or finalized.
        /// </summary>
        internal override LpprReimbursementScheduleItem GetInstance(IntPtr value) => new LpprReimbursementScheduleItem(value);
    }
}
