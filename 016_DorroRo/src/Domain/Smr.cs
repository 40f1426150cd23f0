/*
 * Exposes one native Smr record: its comment, date, degree, id and url. Every property reads
 * straight from the dorroro library each time it is accessed. The date is converted from the
 * native numeric form into a DateTime. The record is freed by Dispose, or by the finalizer when
 * Dispose was skipped.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Smr : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr Smr_getComment(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern long Smr_getDate(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern SmrDegree Smr_getDegree(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern int Smr_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr Smr_getUrl(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void Smr_release(IntPtr list);
        #endregion

        internal Smr(IntPtr pointer) : base(pointer)
        {
        }

        ~Smr()
        {
            if(_pointer != IntPtr.Zero)
                Smr_release(_pointer);
        }

        /// <summary>
        /// Zeroing the pointer after the release makes the finalizer skip this record.
        /// </summary>
        public void Dispose()
        {
            Smr_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Comment
        {
            get
            {
                return Marshal.PtrToStringAnsi(Smr_getComment(_pointer));
            }
        }
        
        public DateTime Date
        {
            get
            {
                // The native value is a count of seconds since the Unix epoch in UTC. For example,
                // 86400 gives midnight UTC one day after the epoch, with Kind Utc. A value of 0
                // means no date and maps to new DateTime(0), the smallest DateTime, whose Kind is
                // Unspecified.
                long date = Smr_getDate(_pointer);
                return date != 0 ? new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(date) : new DateTime(0);
            }
        }
        
        public SmrDegree Degree
        {
            get
            {
                // The native return value is marshalled straight into SmrDegree, so a value
                // outside the enum's named members passes through unchanged.
                return Smr_getDegree(_pointer);
            }
        }
        
        public int Id
        {
            get
            {
                return Smr_getId(_pointer);
            }
        }
        
        public string Url
        {
            get
            {
                // The native text is copied into a new managed string, and a zero pointer gives
                // null.
                return Marshal.PtrToStringAnsi(Smr_getUrl(_pointer));
            }
        }
    }
}
