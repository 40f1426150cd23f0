/*
 * Wraps a native list of LpprRegistrationDate records from dorroro.dll, handing the base list
 * class the functions that read an item by index, count the items and free the list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprRegistrationDate objects
    /// </summary>
    public class LpprRegistrationDateList : AbstractDalverexList<LpprRegistrationDate>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprRegistrationDateList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprRegistrationDateList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprRegistrationDateList_release(IntPtr list);

        internal LpprRegistrationDateList(IntPtr pointer) : base(pointer, LpprRegistrationDateList_getItem, LpprRegistrationDateList_getCount, LpprRegistrationDateList_release)
        {}

        /// <summary>
        /// Each item pointer gets a new LpprRegistrationDate wrapper that releases it when
        /// finalized.
        /// </summary>
        internal override LpprRegistrationDate GetInstance(IntPtr value) => new LpprRegistrationDate(value);
    }
}
