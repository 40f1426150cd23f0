/*
 * Wraps a native indication record. Text fields are read as ANSI strings, and Id is read as a
 * plain integer. The two date fields come back from native code as a count of seconds and are
 * converted to UTC DateTime values. Every property calls into the native library on each read, so
 * nothing is cached. Dispose releases the record and sets the handle to zero, and the finalizer
 * releases it only when the handle is non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class OtherIndication : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndication_getCode(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndication_getDescription(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long OtherIndication_getEndDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int OtherIndication_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndication_getInscription(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndication_getName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long OtherIndication_getStartDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndication_getType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void OtherIndication_release(IntPtr list);

        internal OtherIndication(IntPtr pointer) : base(pointer)
        {
        }

        ~OtherIndication()
        {
            if (_pointer != IntPtr.Zero)
            {
                OtherIndication_release(_pointer);
            }
        }

        public void Dispose()
        {
            OtherIndication_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Code
        {
            get { return Marshal.PtrToStringAnsi(OtherIndication_getCode(_pointer)); }
        }
        public string Description
        {
            get { return Marshal.PtrToStringAnsi(OtherIndication_getDescription(_pointer)); }
        }
        public DateTime EndDate
        {
            get
            {
                // The native value is seconds since the Unix epoch in UTC. For example, 86400
                // gives a time exactly one day after the epoch, with DateTimeKind.Utc.
                long seconds = OtherIndication_getEndDate(_pointer);
                // Zero is treated as no date and returns default(DateTime), which is year 1 with
                // an unspecified kind. A stored value of exactly the epoch therefore reads the
                // same as a missing date.
                if (seconds != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(seconds);
                }
                return new DateTime();
            }
        }
        public int Id
        {
            // Passed through directly from the native getter with no conversion.
            get { return OtherIndication_getId(_pointer); }
        }
        public string Inscription
        {
            get { return Marshal.PtrToStringAnsi(OtherIndication_getInscription(_pointer)); }
        }
        public string Name
        {
            get { return Marshal.PtrToStringAnsi(OtherIndication_getName(_pointer)); }
        }
        public DateTime StartDate
        {
            get
            {
                // Uses the same conversion as EndDate: non-zero seconds are added to the UTC
                // epoch, and zero gives default(DateTime).
                long seconds = OtherIndication_getStartDate(_pointer);
                if (seconds != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(seconds);
                }
                return new DateTime();
            }
        }
        public string Type
        {
            // A zero string pointer from the native getter becomes null, as with the other text
            // fields.
            get { return Marshal.PtrToStringAnsi(OtherIndication_getType(_pointer)); }
        }
    }
}
