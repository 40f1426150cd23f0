/*
 * Wraps a native LES indication record from dorroro.dll and converts its fields on demand. Text
 * fields are copied from ANSI C strings, and the two dates arrive as long second counts that
 * become UTC DateTime values. No value is cached, so every property read makes a fresh native
 * call. Dispose releases the record and zeroes the pointer, and the finalizer releases only a
 * non-zero pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationLes : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getCode")]
        internal static extern System.IntPtr IndicationLes_getCode(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getDescription")]
        internal static extern System.IntPtr IndicationLes_getDescription(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getEndDate")]
        internal static extern long IndicationLes_getEndDate(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getId")]
        internal static extern int IndicationLes_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getInscription")]
        internal static extern System.IntPtr IndicationLes_getInscription(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getName")]
        internal static extern System.IntPtr IndicationLes_getName(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_getStartDate")]
        internal static extern long IndicationLes_getStartDate(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationLes_release")]
        internal static extern void IndicationLes_release(System.IntPtr list);

        internal IndicationLes(System.IntPtr pointer) : base (pointer)
        {}

        ~IndicationLes()
        {
            if(_pointer != System.IntPtr.Zero)
            {
                IndicationLes_release(_pointer);
            }
        }

        public void Dispose()
        {
            IndicationLes_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }        

        public string Code
        {
            get
            {
                // Like the other text getters here, this yields null when the native side returns
                // a zero pointer, because PtrToStringAnsi maps zero to null.
                return Marshal.PtrToStringAnsi(IndicationLes_getCode(this._pointer));
            }
        }
  

        public string Description
        {
            get
            {
                return Marshal.PtrToStringAnsi(IndicationLes_getDescription(this._pointer));
            }
        }
  

        public System.DateTime EndDate
        {
            get
            {
                long p = IndicationLes_getEndDate(this._pointer);
                // Zero is treated as no date, so the getter returns default(DateTime), which has
                // Kind Unspecified, instead of the epoch itself.
                if (p != 0)
                {
                    // Seconds are counted from the Unix epoch in UTC. For p = 3600 the result is
                    // the epoch plus one hour, and a negative p gives a time before the epoch. A
                    // value that lands outside the DateTime range throws.
                    return new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc) + System.TimeSpan.FromSeconds(p);
                }
                return new System.DateTime();
            }
        }
  

        public int Id
        {
            get
            {
                return IndicationLes_getId(this._pointer);
            }
        }
  

        public string Inscription
        {
            get
            {
                return Marshal.PtrToStringAnsi(IndicationLes_getInscription(this._pointer));
            }
        }
  

        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(IndicationLes_getName(this._pointer));
            }
        }
  

        public System.DateTime StartDate
        {
            get
            {
                // Decoded exactly as EndDate, so a zero start also reads as default(DateTime) and
                // cannot be told apart from an absent value.
                long p = IndicationLes_getStartDate(this._pointer);
                if (p != 0)
                {
                    return new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc) + System.TimeSpan.FromSeconds(p);
                }
                return new System.DateTime();
            }
        }
    }
}
