/*
 * Adapts a native list of prescription line analyses to the generic base list. Its native getItem,
 * getCount and release functions go to the base class as delegates, and GetInstance wraps each
 * item pointer in a PrescriptionLineAnalysis.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionLineAnalysisList : AbstractDalverexList<PrescriptionLineAnalysis> {

        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionLineAnalysisList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionLineAnalysisList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionLineAnalysisList_release(IntPtr list);

        internal PrescriptionLineAnalysisList(IntPtr pointer) : base(
                pointer, 
                new AbstractDalverexList<PrescriptionLineAnalysis>.GetItemDelegate(PrescriptionLineAnalysisList_getItem),
                new AbstractDalverexList<PrescriptionLineAnalysis>.GetCountDelegate(PrescriptionLineAnalysisList_getCount),
                new AbstractDalverexList<PrescriptionLineAnalysis>.ReleaseDelegate(PrescriptionLineAnalysisList_release))
                {}

        /// <summary>
        /// Each call produces a new wrapper around the given pointer, and a zero pointer is wrapped
        /// as it is.
        /// </summary>
        internal override PrescriptionLineAnalysis GetInstance(IntPtr value) {
            return new PrescriptionLineAnalysis(value);
        }
    }
}
