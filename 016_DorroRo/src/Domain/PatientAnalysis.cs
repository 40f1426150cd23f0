/*
 * Wraps a native patient analysis object from the dorroro library, whose only shown content is an
 * alert list fetched by pointer. PatientAnalysis frees its native object through Dispose or its
 * finalizer. PatientAnalysisList wraps a native list of analyses.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PatientAnalysis : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PatientAnalysis_getAlertList(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PatientAnalysis_release(System.IntPtr list);

        internal PatientAnalysis(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PatientAnalysis()
        {
            // A zero pointer means Dispose already released the object.
            if (_pointer != System.IntPtr.Zero)
            {
                PatientAnalysis_release(_pointer);
            }
        }

        public void Dispose()
        {
            PatientAnalysis_release(_pointer);
            // Zeroing here keeps the finalizer from releasing again.
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Every read wraps the library's alert list pointer in a new AlertList.
        /// </summary>
        public AlertList AlertList => new AlertList(PatientAnalysis_getAlertList(_pointer));
    }

    public class PatientAnalysisList : AbstractDalverexList<PatientAnalysis>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PatientAnalysisList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PatientAnalysisList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PatientAnalysisList_release(System.IntPtr list);

        internal PatientAnalysisList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PatientAnalysisList_getItem), new GetCountDelegate(PatientAnalysisList_getCount), new ReleaseDelegate(PatientAnalysisList_release))
        {
        }

        /// <summary>
        /// Wraps one item pointer in its own PatientAnalysis.
        /// </summary>
        internal override PatientAnalysis GetInstance(System.IntPtr value) => new PatientAnalysis(value);
    }
}
