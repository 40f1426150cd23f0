/*
 * Wraps a native prescription-analysis object held by pointer and exposes its patient analysis,
 * per-line analyses and unknown-molecule analyses. Each property read calls the native library and
 * builds a new managed wrapper. The native object is freed by Dispose or, when Dispose has not
 * cleared the pointer, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionAnalysis : DalverexBean {
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysis_getPatientAnalysis(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysis_getPrescriptionLineAnalysisList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionAnalysis_getUnknownMoleculeAnalysises(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionAnalysis_release(IntPtr list);

        internal PrescriptionAnalysis(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// Skips the release when Dispose has already zeroed the pointer, so the native object is
        /// not released a second time.
        /// </summary>
        ~PrescriptionAnalysis () {
            if (_pointer != IntPtr.Zero)
                PrescriptionAnalysis_release(_pointer);
        }

        public void Dispose () {
            PrescriptionAnalysis_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public PatientAnalysis PatientAnalysis {
            get {
                IntPtr p = PrescriptionAnalysis_getPatientAnalysis(_pointer);
                // A zero pointer from the native side means there is no patient analysis, and the
                // property returns null.
                return p != IntPtr.Zero ? new PatientAnalysis(p) : null;
            }
        }

        public PrescriptionLineAnalysisList PrescriptionLineAnalysisList {
            get {
                return new PrescriptionLineAnalysisList(PrescriptionAnalysis_getPrescriptionLineAnalysisList(_pointer));
            }
        }

        public AllergyUnknownMoleculeAnalysisList UnknownMoleculeAnalysises {
            get {
                return new AllergyUnknownMoleculeAnalysisList(PrescriptionAnalysis_getUnknownMoleculeAnalysises(_pointer));
            }
        }
    }
}
