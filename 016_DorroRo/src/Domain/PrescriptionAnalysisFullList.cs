/*
 * Presents a native list of full prescription analyses as a typed list. The constructor gives the
 * base class the native item, count and release entry points as delegates. GetInstance wraps each
 * raw item pointer in a PrescriptionAnalysisFull.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionAnalysisFullList : AbstractDalverexList<PrescriptionAnalysisFull> {

        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysisFullList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionAnalysisFullList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionAnalysisFullList_release(IntPtr list);

        internal PrescriptionAnalysisFullList(IntPtr pointer) : base(
                pointer, 
                new AbstractDalverexList<PrescriptionAnalysisFull>.GetItemDelegate(PrescriptionAnalysisFullList_getItem),
                new AbstractDalverexList<PrescriptionAnalysisFull>.GetCountDelegate(PrescriptionAnalysisFullList_getCount),
                new AbstractDalverexList<PrescriptionAnalysisFull>.ReleaseDelegate(PrescriptionAnalysisFullList_release))
                {}

        /// <summary>
        /// Builds a new wrapper for each item pointer and does not check for a zero pointer.
        /// </summary>
        internal override PrescriptionAnalysisFull GetInstance(IntPtr value) {
            return new PrescriptionAnalysisFull(value);
        }
    }
}
