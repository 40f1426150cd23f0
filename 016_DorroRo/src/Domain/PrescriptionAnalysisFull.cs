/*
 * Wraps a native full prescription analysis: its summarized drug alert couples, an HTML rendering
 * of the analysis, and the nested PrescriptionAnalysis. Each getter calls into the native library
 * on every read and returns a new wrapper or string. The native object is released through Dispose
 * or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionAnalysisFull : DalverexBean {
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysisFull_getDrugSummarizedAlertCouple(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysisFull_getHtmlAnalysis(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysisFull_getPrescriptionAnalysis(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionAnalysisFull_release(IntPtr list);

        internal PrescriptionAnalysisFull(IntPtr pointer) : base(pointer) {}

        ~PrescriptionAnalysisFull () {
            if (_pointer != IntPtr.Zero)
                PrescriptionAnalysisFull_release(_pointer);
        }

        /// <summary>
        /// Zeroing the pointer after release tells the finalizer that the object is already freed.
        /// </summary>
        public void Dispose () {
            PrescriptionAnalysisFull_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DrugSummarizedAlertCoupleList DrugSummarizedAlertCouple {
            get {
                return new DrugSummarizedAlertCoupleList(PrescriptionAnalysisFull_getDrugSummarizedAlertCouple(_pointer));
            }
        }

        public String HtmlAnalysis {
            get {
                // Reads the native pointer as an ANSI zero-terminated string; a zero pointer
                // yields null.
                return Marshal.PtrToStringAnsi(PrescriptionAnalysisFull_getHtmlAnalysis(_pointer));
            }
        }

        public PrescriptionAnalysis PrescriptionAnalysis {
            get {
                IntPtr p = PrescriptionAnalysisFull_getPrescriptionAnalysis(_pointer);
                return p != IntPtr.Zero ? new PrescriptionAnalysis(p) : null;
            }
        }
    }
}
