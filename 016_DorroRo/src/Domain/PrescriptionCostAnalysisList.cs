/*
 * Exposes a native list of prescription cost analyses through the generic base list. The three
 * native functions for fetching an item by index, counting and releasing are wrapped in the base
 * class's delegate types. GetInstance converts each item pointer into a PrescriptionCostAnalysis.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionCostAnalysisList : AbstractDalverexList<PrescriptionCostAnalysis> {

        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionCostAnalysisList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionCostAnalysisList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionCostAnalysisList_release(IntPtr list);

        internal PrescriptionCostAnalysisList(IntPtr pointer) : base(
                pointer, 
                new AbstractDalverexList<PrescriptionCostAnalysis>.GetItemDelegate(PrescriptionCostAnalysisList_getItem),
                new AbstractDalverexList<PrescriptionCostAnalysis>.GetCountDelegate(PrescriptionCostAnalysisList_getCount),
                new AbstractDalverexList<PrescriptionCostAnalysis>.ReleaseDelegate(PrescriptionCostAnalysisList_release))
                {}

        /// <summary>
        /// Builds a new PrescriptionCostAnalysis around the item pointer on every call.
        /// </summary>
        internal override PrescriptionCostAnalysis GetInstance(IntPtr value) {
            return new PrescriptionCostAnalysis(value);
        }
    }
}
