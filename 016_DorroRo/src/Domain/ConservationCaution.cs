/*
 * Wraps a native conservation caution record and exposes its integer id and its precaution text,
 * both fetched from dorroro.dll on every property read. The text is copied into a managed string
 * as ANSI. The native object is released from the finalizer or through Dispose, which zeroes
 * _pointer so the finalizer then skips it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ConservationCaution : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "ConservationCaution_getId")]
        internal static extern int ConservationCaution_getId(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "ConservationCaution_getPrecaution")]
        internal static extern IntPtr ConservationCaution_getPrecaution(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "ConservationCaution_release")]
        internal static extern void ConservationCaution_release(IntPtr list);

        internal ConservationCaution(IntPtr pointer) : base(pointer)
        {
        }

        ~ConservationCaution()
        {
            if (_pointer != IntPtr.Zero)
            {
                ConservationCaution_release(_pointer);
            }
        }

        public void Dispose()
        {
            ConservationCaution_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public int Id {
            get {
                return ConservationCaution_getId(_pointer);
            }
            
        }
    
        public string Precaution {
            get {
                // Null comes back when the native getter returns a zero pointer.
                return Marshal.PtrToStringAnsi(ConservationCaution_getPrecaution(_pointer));
            }
            
        }
    }
}
