/*
 * Follows the same pattern for plain prescription analyses. The native getItem, getCount and
 * release functions go to the base list as delegates, and GetInstance turns each item pointer into
 * a PrescriptionAnalysis wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionAnalysisList : AbstractDalverexList<PrescriptionAnalysis> {

        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysisList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionAnalysisList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionAnalysisList_release(IntPtr list);

        internal PrescriptionAnalysisList(IntPtr pointer) : base(
                pointer, 
                new AbstractDalverexList<PrescriptionAnalysis>.GetItemDelegate(PrescriptionAnalysisList_getItem),
                new AbstractDalverexList<PrescriptionAnalysis>.GetCountDelegate(PrescriptionAnalysisList_getCount),
                new AbstractDalverexList<PrescriptionAnalysis>.ReleaseDelegate(PrescriptionAnalysisList_release))
                {}

        /// <summary>
        /// Each call builds a new wrapper around the given pointer and does not check for a zero
        /// pointer.
        /// </summary>
        internal override PrescriptionAnalysis GetInstance(IntPtr value) {
            return new PrescriptionAnalysis(value);
        }
    }
}
