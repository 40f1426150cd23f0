/*
 * Exposes a native version record. Most properties copy an ANSI string from dorroro.dll, while the
 * two date properties turn a native count of seconds since the Unix epoch into a UTC DateTime.
 * Every getter calls into native code on each read, so nothing is cached and the pointer must
 * still be valid. The record is released by Dispose, which also zeroes the pointer, or otherwise
 * by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Versions : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getCEMarkingLabel(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long Versions_getDataExpiryDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getDatabaseVersion(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getDecisionHas(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getDecisionHasUrl(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long Versions_getLastUpdateDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getPackagingType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getPackagingUdiDi(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getPackagingVersion(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getProductLine(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getVersionLabel(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getDalverexSecurisationUdiDi(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Versions_getDalverexSecurisationVersion(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Versions_release(IntPtr list);

        internal Versions(IntPtr pointer) : base(pointer) {
            // NOP
        }

        /// <summary>
        /// Runs the release only if Dispose has not already cleared the pointer, so the native
        /// record is freed at most once on this path.
        /// </summary>
        ~Versions() {
            if(_pointer != IntPtr.Zero) {
                Versions_release(_pointer);
            }
        }

        public void Dispose() {
            Versions_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string CEMarkingLabel {
            get {
                // A zero native pointer yields null rather than an empty string.
                return Marshal.PtrToStringAnsi(Versions_getCEMarkingLabel(_pointer));
            }
        }

        public DateTime DataExpiryDate {
            get {
                // Seconds since 1970-01-01 UTC, as a 64-bit value.
                Int64 timestamp = Versions_getDataExpiryDate(_pointer);
                // Zero stands for "no date" and maps to the default DateTime (0001-01-01, kind
                // Unspecified), not to the epoch itself.
                if(timestamp == 0)
                    return new DateTime();
                // Example: 86400 gives 1970-01-02 00:00:00 with kind Utc, and negative values give
                // dates before 1970.
                return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(timestamp);
            }
        }

        public string DatabaseVersion {
            get {
                return Marshal.PtrToStringAnsi(Versions_getDatabaseVersion(_pointer));
            }
        }

        public string DecisionHas {
            get {
                return Marshal.PtrToStringAnsi(Versions_getDecisionHas(_pointer));
            }
        }

        public string DecisionHasUrl {
            get {
                return Marshal.PtrToStringAnsi(Versions_getDecisionHasUrl(_pointer));
            }
        }

        public DateTime LastUpdateDate {
            get {
                // Uses the same conversion as DataExpiryDate: 0 gives the default DateTime, and
                // any other value is read as epoch seconds in UTC.
                Int64 timestamp = Versions_getLastUpdateDate(_pointer);
                if(timestamp == 0)
                    return new DateTime();
                return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(timestamp);
            }
        }

        public string PackagingType {
            get {
                return Marshal.PtrToStringAnsi(Versions_getPackagingType(_pointer));
            }
        }

        public string PackagingUdiDi {
            get {
                return Marshal.PtrToStringAnsi(Versions_getPackagingUdiDi(_pointer));
            }
        }

        public string PackagingVersion {
            get {
                return Marshal.PtrToStringAnsi(Versions_getPackagingVersion(_pointer));
            }
        }

        public string ProductLine {
            get {
                return Marshal.PtrToStringAnsi(Versions_getProductLine(_pointer));
            }
        }

        public string VersionLabel {
            get {
                return Marshal.PtrToStringAnsi(Versions_getVersionLabel(_pointer));
            }
        }

        public string DalverexSecurisationUdiDi {
            get {
                return Marshal.PtrToStringAnsi(Versions_getDalverexSecurisationUdiDi(_pointer));
            }
        }

        public string DalverexSecurisationVersion {
            get {
                return Marshal.PtrToStringAnsi(Versions_getDalverexSecurisationVersion(_pointer));
            }
        }
    }
}
