/*
 * Wraps a native prescription cost analysis. It reads the counts of evaluated and ignored
 * prescription lines, the minimum and maximum price, and the per-line cost list straight from the
 * native object on each property access. Nothing is cached in managed memory, so every read is a
 * native call on the stored pointer. Release happens through Dispose, or through the finalizer
 * when the pointer is still non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionCostAnalysis : DalverexBean {
        [DllImport("dorroro.dll")] internal static extern int PrescriptionCostAnalysis_getEvaluatedPrescriptionLineCount(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionCostAnalysis_getIgnoredPrescriptionLineCount(IntPtr instance);
        /// <summary>
        /// Prices cross the boundary as 32-bit floats, so they carry about seven significant
        /// digits.
        /// </summary>
        [DllImport("dorroro.dll")] internal static extern float PrescriptionCostAnalysis_getMaxPrice(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern float PrescriptionCostAnalysis_getMinPrice(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionCostAnalysis_getPrescriptionLineCostList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionCostAnalysis_release(IntPtr list);

        internal PrescriptionCostAnalysis(IntPtr pointer) : base(pointer) {}

        ~PrescriptionCostAnalysis () {
            if (_pointer != IntPtr.Zero)
                PrescriptionCostAnalysis_release(_pointer);
        }

        public void Dispose () {
            PrescriptionCostAnalysis_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int EvaluatedPrescriptionLineCount {
            get {
                return PrescriptionCostAnalysis_getEvaluatedPrescriptionLineCount(_pointer);
            }
        }

        public int IgnoredPrescriptionLineCount {
            get {
                return PrescriptionCostAnalysis_getIgnoredPrescriptionLineCount(_pointer);
            }
        }

        public float MaxPrice {
            get {
                return PrescriptionCostAnalysis_getMaxPrice(_pointer);
            }
        }

        public float MinPrice {
            get {
                return PrescriptionCostAnalysis_getMinPrice(_pointer);
            }
        }

        public PrescriptionLineCostList PrescriptionLineCostList {
            get {
                // The list pointer is wrapped as returned, with no zero check, and each read
                // builds a new list wrapper.
                return new PrescriptionLineCostList(PrescriptionCostAnalysis_getPrescriptionLineCostList(_pointer));
            }
        }
    }
}
