/*
 * Wraps one native alert and exposes its texts, dates, severity, acknowledgment flag and nested
 * lists. Each value is fetched from the native object whenever its property is read. Texts come
 * back as ANSI strings, dates as seconds since the Unix epoch, and nested lists are wrapped in new
 * list objects on every read. Dispose releases the native alert and clears the pointer so that the
 * finalizer does not release it a second time.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Alert : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getComment(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getDetail(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long Alert_getEndDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getRawAlertDataList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getReferenceList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getReferencesHTML(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getRelatedElementList(IntPtr instance);
        /// <summary>
        /// The native return value is marshaled straight into SeverityLevel, so the integer is
        /// taken as the enum value with no range check.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern SeverityLevel Alert_getSeverity(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long Alert_getStartDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getSubType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getSubTypeLabel(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getTagList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getTitle(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Alert_getTypeLabel(IntPtr instance);
        /// <summary>
        /// The flag arrives as a char. Acknowledgment reads it as a number rather than as text.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern char Alert_isAcknowledgment(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Alert_release(IntPtr list);

        internal Alert(IntPtr pointer): base(pointer) { }
        ~Alert() { if (_pointer != IntPtr.Zero) Alert_release(_pointer); }

        public void Dispose() {
            Alert_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Comment { get { return Marshal.PtrToStringAnsi(Alert_getComment(_pointer)); } }
        public string Detail { get { return Marshal.PtrToStringAnsi(Alert_getDetail(_pointer)); } }
        /// <summary>
        /// The native value counts seconds from the Unix epoch in UTC. A value of 0 maps to
        /// default(DateTime), and 86400 gives midnight UTC one day after the epoch.
        /// </summary>
        public DateTime EndDate { get { long value = Alert_getEndDate(_pointer); return value == 0 ? default(DateTime) : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value); } }
        /// <summary>
        /// Each list property wraps the returned pointer in a fresh list object on every read.
        /// Unlike the text properties, a zero pointer is not turned into null here.
        /// </summary>
        public RawAlertDataList RawAlertDataList { get { return new RawAlertDataList(Alert_getRawAlertDataList(_pointer)); } }
        public ReferenceList ReferenceList { get { return new ReferenceList(Alert_getReferenceList(_pointer)); } }
        public string ReferencesHTML { get { return Marshal.PtrToStringAnsi(Alert_getReferencesHTML(_pointer)); } }
        public RelatedElementList RelatedElementList { get { return new RelatedElementList(Alert_getRelatedElementList(_pointer)); } }
        public SeverityLevel Severity { get { return  Alert_getSeverity(_pointer); } }
        /// <summary>
        /// Uses the same conversion as EndDate: seconds since the epoch in UTC, with 0 becoming
        /// default(DateTime).
        /// </summary>
        public DateTime StartDate { get { var value = Alert_getStartDate(_pointer); return value == 0 ? default(DateTime) : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value); } }
        public string SubType { get { return Marshal.PtrToStringAnsi(Alert_getSubType(_pointer)); } }
        public string SubTypeLabel { get { return Marshal.PtrToStringAnsi(Alert_getSubTypeLabel(_pointer)); } }
        public TagList TagList { get { return new TagList(Alert_getTagList(_pointer)); } }
        public string Title { get { return Marshal.PtrToStringAnsi(Alert_getTitle(_pointer)); } }
        public string Type { get { return Marshal.PtrToStringAnsi(Alert_getType(_pointer)); } }
        public string TypeLabel { get { return Marshal.PtrToStringAnsi(Alert_getTypeLabel(_pointer)); } }
        /// <summary>
        /// char is unsigned, so "&gt; 0" is true for any nonzero flag and false only for zero.
        /// </summary>
        public bool Acknowledgment { get { return Alert_isAcknowledgment(_pointer) > 0; } }
    }
}
