/*
 * Wraps a native list of LpprExpiryDate records, passing the dorroro.dll item, count and release
 * functions to the base list class.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprExpiryDate objects
    /// </summary>
    public class LpprExpiryDateList : AbstractDalverexList<LpprExpiryDate>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprExpiryDateList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprExpiryDateList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprExpiryDateList_release(IntPtr list);

        internal LpprExpiryDateList(IntPtr pointer) : base(pointer, LpprExpiryDateList_getItem, LpprExpiryDateList_getCount, LpprExpiryDateList_release)
        {}

        /// <summary>
        /// Each item pointer becomes a new LpprExpiryDate, whose finalizer releases it unless
        /// Dispose has cleared it first.
        /// </summary>
        internal override LpprExpiryDate GetInstance(IntPtr value) => new LpprExpiryDate(value);
    }
}
