/*
 * Wraps a native list of LpprRegistration records, giving the base list class the dorroro.dll
 * functions to fetch by index, count and release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprRegistration objects
    /// </summary>
    public class LpprRegistrationList : AbstractDalverexList<LpprRegistration>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprRegistrationList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprRegistrationList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprRegistrationList_release(IntPtr list);

        internal LpprRegistrationList(IntPtr pointer) : base(pointer, LpprRegistrationList_getItem, LpprRegistrationList_getCount, LpprRegistrationList_release)
        {}

        /// <summary>
        /// Builds a new LpprRegistration for each item pointer; that wrapper then owns and releases
        /// the pointer.
        /// </summary>
        internal override LpprRegistration GetInstance(IntPtr value) => new LpprRegistration(value);
    }
}
