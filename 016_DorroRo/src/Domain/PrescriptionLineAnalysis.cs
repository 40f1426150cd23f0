/*
 * Wraps the native analysis of one prescription line: its alerts, dose and unit, drug, duration
 * and duration unit, posology frequency, and start and end dates. Each getter calls the native
 * library on the stored pointer. Object results are wrapped anew each time and enums are
 * marshalled directly. Dates arrive as seconds since the Unix epoch and are turned into UTC
 * DateTime values.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class PrescriptionLineAnalysis : DalverexBean {
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionLineAnalysis_getAlertList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern double PrescriptionLineAnalysis_getDose(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionLineAnalysis_getDrug(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int PrescriptionLineAnalysis_getDur(IntPtr instance);
        /// <summary>
        /// The native function returns the enum's underlying value directly, so the managed
        /// DurationType numbering has to match the native one.
        /// </summary>
        [DllImport("dorroro.dll")] internal static extern DurationType PrescriptionLineAnalysis_getDurUnit(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern long PrescriptionLineAnalysis_getEndDate(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern PosologyFrequencyType PrescriptionLineAnalysis_getPosologyFrequency(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern long PrescriptionLineAnalysis_getStartDate(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr PrescriptionLineAnalysis_getUnit(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PrescriptionLineAnalysis_release(IntPtr list);

        internal PrescriptionLineAnalysis(IntPtr pointer) : base(pointer) {}

        ~PrescriptionLineAnalysis () {
            if (_pointer != IntPtr.Zero)
                PrescriptionLineAnalysis_release(_pointer);
        }

        public void Dispose () {
            PrescriptionLineAnalysis_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public AlertList AlertList {
            get {
                return new AlertList(PrescriptionLineAnalysis_getAlertList(_pointer));
            }
        }

        public double Dose {
            get {
                return PrescriptionLineAnalysis_getDose(_pointer);
            }
        }

        public SummarizedDrug Drug {
            get {
                IntPtr p = PrescriptionLineAnalysis_getDrug(_pointer);
                // A zero pointer means no drug is attached to the line, and the property returns
                // null.
                return p != IntPtr.Zero ? new SummarizedDrug(p) : null;
            }
        }

        public int Dur {
            get {
                return PrescriptionLineAnalysis_getDur(_pointer);
            }
        }

        public DurationType DurUnit {
            get {
                return PrescriptionLineAnalysis_getDurUnit(_pointer);
            }
        }

        public DateTime EndDate {
            get {
                long t = PrescriptionLineAnalysis_getEndDate(_pointer);
                // A value of 0 counts as no date and yields default(DateTime), which is
                // 0001-01-01. Any other value is added as seconds to the UTC epoch; for example,
                // 86400 gives 1970-01-02 00:00 UTC.
                return t != 0 ? new DateTime ( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ).AddSeconds ( t ) : new DateTime();
            }
        }

        public PosologyFrequencyType PosologyFrequency {
            get {
                return PrescriptionLineAnalysis_getPosologyFrequency(_pointer);
            }
        }

        public DateTime StartDate {
            get {
                long t = PrescriptionLineAnalysis_getStartDate(_pointer);
                // Uses the same conversion as EndDate, so 0 maps to default(DateTime), even for a
                // start of exactly 1970-01-01 00:00 UTC.
                return t != 0 ? new DateTime ( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ).AddSeconds ( t ) : new DateTime();
            }
        }

        public String Unit {
            get {
                // Reads the unit as an ANSI zero-terminated string; a zero pointer gives null.
                return Marshal.PtrToStringAnsi(PrescriptionLineAnalysis_getUnit(_pointer));
            }
        }
    }
}
