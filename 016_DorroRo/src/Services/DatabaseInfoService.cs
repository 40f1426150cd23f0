/*
 * Exposes database and licence information from dorroro.dll through one service object bound to a
 * native handle. GetInstance stores that handle in vapi and returns the same instance, and every
 * other method passes vapi as the first argument of its native call, so GetInstance has to run
 * first. Results come back in three shapes. Object pointers are wrapped in new managed objects or
 * returned as null. ANSI string pointers are copied and then handed to ProductLine.String_release.
 * Long second counts are converted to UTC DateTime values from the Unix epoch. Enum results are
 * returned as the native call gives them.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;


namespace DorroRo.Services
{
    /// <summary>
    /// @ingroup S_APPLICATION
    /// @ingroup S_DATABASE_INFO
    /// </summary>
    public class DatabaseInfoService : AbstractDalverexService<DatabaseInfoService>
    {
        //checkUser
        [DllImport("dorroro.dll")]
        private static extern IntPtr DatabaseInfoService_checkUser(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string codeUserLap, [MarshalAs(UnmanagedType.LPStr)]string codeLap, [MarshalAs(UnmanagedType.LPStr)]string lapVersion, [MarshalAs(UnmanagedType.LPStr)]string userType, [MarshalAs(UnmanagedType.LPStr)]string codeRpps, [MarshalAs(UnmanagedType.LPStr)]string codeAdeli);
        //getAllVersions
        [DllImport("dorroro.dll")]
        private static extern IntPtr DatabaseInfoService_getAllVersions(IntPtr vapi);
        //getCEMarkingLabel
        [DllImport("dorroro.dll")]
        private static extern IntPtr DatabaseInfoService_getCEMarkingLabel(IntPtr vapi);
        //getDataExpiryDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getDataExpiryDate(IntPtr vapi);
        //getExpiryDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getExpiryDate(IntPtr vapi);
        //getExtractionDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getExtractionDate(IntPtr vapi);
        //getGraceEndDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getGraceEndDate(IntPtr vapi);
        //getLicenceEndDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getLicenceEndDate(IntPtr vapi);
        //getLicenceOrGraceStatus
        [DllImport("dorroro.dll")]
        private static extern LicencingStatus DatabaseInfoService_getLicenceOrGraceStatus(IntPtr vapi);
        //getLicenceStartDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getLicenceStartDate(IntPtr vapi);
        //getProductLine
        [DllImport("dorroro.dll")]
        private static extern ProductLineType DatabaseInfoService_getProductLine(IntPtr vapi);
        //getStillOkDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getStillOkDate(IntPtr vapi);
        //getVersion
        [DllImport("dorroro.dll")]
        private static extern IntPtr DatabaseInfoService_getVersion(IntPtr vapi);
        //getWarningDate
        [DllImport("dorroro.dll")]
        private static extern long DatabaseInfoService_getWarningDate(IntPtr vapi);

        /// <summary>
        /// Native handle used by every call. It stays IntPtr.Zero until GetInstance sets it, and
        /// that zero is what each native function receives before then.
        /// </summary>
        private IntPtr vapi;

        //*** Methods
        internal override DatabaseInfoService GetInstance(IntPtr vapi)
        {
            // Overwrites any earlier handle. Calling GetInstance again rebinds this same object
            // rather than creating another one.
            this.vapi=vapi;
            return this;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DALVEREXAuthStatus CheckUser (String codeUserLap, String codeLap, String lapVersion, String userType, String codeRpps, String codeAdeli) {
            // Each argument is marshalled as a null-terminated ANSI string. A zero result becomes
            // null; otherwise a new DALVEREXAuthStatus wraps the pointer.
            IntPtr p = DatabaseInfoService_checkUser(this.vapi, codeUserLap, codeLap, lapVersion, userType, codeRpps, codeAdeli);
            if (p != IntPtr.Zero)
            {
                return new DALVEREXAuthStatus(p);
            }
            return null;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public Versions GetAllVersions () {
            // Null when the native side returns a zero pointer, otherwise a new Versions wrapper.
            IntPtr p = DatabaseInfoService_getAllVersions(this.vapi);
            if (p != IntPtr.Zero)
            {
                return new Versions(p);
            }
            return null;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public String GetCEMarkingLabel () {
            String returnValue;
            // The native call returns a pointer to an ANSI string, not a managed string.
            IntPtr returnValue_str = DatabaseInfoService_getCEMarkingLabel(this.vapi);
            if (returnValue_str != IntPtr.Zero)
            {
                // The managed copy is taken before the pointer goes to ProductLine.String_release,
                // so nothing reads the native buffer after it has been handed back.
                returnValue = Marshal.PtrToStringAnsi(returnValue_str);
                ProductLine.String_release(returnValue_str);
            }
            else
            {
                // A zero pointer yields an empty string rather than null, so callers cannot tell a
                // missing label from an empty one.
                returnValue="";
            }
            return returnValue;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetDataExpiryDate () {
            // Seconds counted from the Unix epoch, with zero used as the marker for no date.
            long returnValue = DatabaseInfoService_getDataExpiryDate(this.vapi);
            if (returnValue!=0)
            {
                // For example, 86400 gives one day after the epoch, with Kind set to Utc. Negative
                // counts land before the epoch, since only zero is special.
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            // A zero count returns DateTime.MinValue with Kind Unspecified, so callers test for
            // that value instead of null.
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetExpiryDate () {
            // Same conversion as GetDataExpiryDate: zero gives the default DateTime, and anything
            // else counts seconds after the epoch in UTC.
            long returnValue = DatabaseInfoService_getExpiryDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetExtractionDate () {
            // Zero means no extraction date; other values are seconds from the epoch.
            long returnValue = DatabaseInfoService_getExtractionDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetGraceEndDate () {
            // Converted the same way; a returned 0 does not become the epoch but the default
            // DateTime.
            long returnValue = DatabaseInfoService_getGraceEndDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetLicenceEndDate () {
            // Same seconds-to-UTC conversion, with zero mapped to the default DateTime.
            long returnValue = DatabaseInfoService_getLicenceEndDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public LicencingStatus GetLicenceOrGraceStatus () {
            // Passed through as the native enum value, with no mapping or validation here.
            LicencingStatus returnValue = DatabaseInfoService_getLicenceOrGraceStatus(this.vapi);
            return returnValue;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetLicenceStartDate () {
            // Same rule as the other dates: zero gives DateTime.MinValue, and a nonzero count of
            // 3600 would give one hour after the epoch in UTC.
            long returnValue = DatabaseInfoService_getLicenceStartDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public ProductLineType GetProductLine () {
            // Returned as the native enum value, unchanged.
            ProductLineType returnValue = DatabaseInfoService_getProductLine(this.vapi);
            return returnValue;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetStillOkDate () {
            // Zero means no date; otherwise the count is seconds from the epoch, converted to UTC.
            long returnValue = DatabaseInfoService_getStillOkDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public String GetVersion () {
            String returnValue;
            // Same copy-then-release handling as GetCEMarkingLabel, with an empty string for a
            // zero pointer.
            IntPtr returnValue_str = DatabaseInfoService_getVersion(this.vapi);
            if (returnValue_str != IntPtr.Zero)
            {
                returnValue = Marshal.PtrToStringAnsi(returnValue_str);
                ProductLine.String_release(returnValue_str);
            }
            else
            {
                returnValue="";
            }
            return returnValue;
        }

        /// <summary>
        /// @ingroup S_APPLICATION
        /// @ingroup S_DATABASE_INFO
        /// </summary>
        public DateTime GetWarningDate () {
            // Last date getter, handled like the others: zero gives the default DateTime, and
            // other values are seconds after the epoch as a UTC DateTime.
            long returnValue = DatabaseInfoService_getWarningDate(this.vapi);
            if (returnValue!=0)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0 , DateTimeKind.Utc) + TimeSpan.FromSeconds(returnValue);
            }
            return new DateTime();
        }

    }
}
