/*
 * Wraps a native condition object whose only exposed value is its name, copied out of dorroro.dll
 * as an ANSI string on each read. The finalizer releases the pointer unless Dispose has already
 * set it to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Condition : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "Condition_getName")]
        internal static extern IntPtr Condition_getName(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "Condition_release")]
        internal static extern void Condition_release(IntPtr list);

        internal Condition(IntPtr pointer) : base(pointer)
        {
        }

        ~Condition()
        {
            if (_pointer != IntPtr.Zero)
            {
                Condition_release(_pointer);
            }
        }

        public void Dispose()
        {
            Condition_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public string Name {
            get {
                // A zero pointer from the native side reads as null.
                return Marshal.PtrToStringAnsi(Condition_getName(_pointer));
            }
            
        }
    }
}
