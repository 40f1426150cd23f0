/*
 * Exposes a native list of dose-count ranges as a typed list. The three native functions passed to
 * the base class handle indexing, counting and release, and GetInstance builds the
 * NumberOfDoseRange wrapper for each item.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDoseRangeList : AbstractDalverexList<NumberOfDoseRange>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoseRangeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int NumberOfDoseRangeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDoseRangeList_release(IntPtr list);

        internal NumberOfDoseRangeList(IntPtr pointer) : base(pointer, NumberOfDoseRangeList_getItem, NumberOfDoseRangeList_getCount, NumberOfDoseRangeList_release) 
        {
        }
        /// <summary>
        /// Called by the base list for each raw item handle it retrieves. It wraps that handle as a
        /// NumberOfDoseRange.
        /// </summary>
        internal override NumberOfDoseRange GetInstance(IntPtr value)
        {
            return new NumberOfDoseRange(value);
        }
    }
}
