/*
 * Wraps a native adaptation handle that holds one text value. The value is read through
 * dorroro.dll and copied into a new managed string on each access, and the handle is released by
 * Dispose or the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Adaptation : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr Adaptation_getValue(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Adaptation_release(System.IntPtr list);

        internal Adaptation(System.IntPtr pointer) : base(pointer) {}

        ~Adaptation()
        {
            if (_pointer != System.IntPtr.Zero)
            {
                Adaptation_release(_pointer);
            }
        }

        public void Dispose()
        {
            Adaptation_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public string Value
        {
            // Reads as null when the native getter returns a zero pointer.
            get { return Marshal.PtrToStringAnsi(Adaptation_getValue(_pointer)); }
        }
    }
}
