/*
 * Wraps a native list of LpprCompositions entries, giving the base list class the dorroro.dll
 * item, count and release functions it is built from.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of LpprCompositions objects
    /// </summary>
    public class LpprCompositionsList : AbstractDalverexList<LpprCompositions>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprCompositionsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int LpprCompositionsList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void LpprCompositionsList_release(IntPtr list);

        internal LpprCompositionsList(IntPtr pointer) : base(pointer, LpprCompositionsList_getItem, LpprCompositionsList_getCount, LpprCompositionsList_release)
        {}

        /// <summary>
        /// Wraps each item pointer in a new LpprCompositions, which releases that pointer when
        /// disposed or finalized.
        /// </summary>
        internal override LpprCompositions GetInstance(IntPtr value) => new LpprCompositions(value);
    }
}
