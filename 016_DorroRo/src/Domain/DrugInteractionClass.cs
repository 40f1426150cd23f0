/*
 * Wraps a native drug interaction class object by pointer and reads its integer id and its name
 * from dorroro.dll. The native object is released in Dispose or, while the pointer is still
 * non-zero, in the finalizer.
 */
using System.Runtime.InteropServices;
using System;

namespace DorroRo.Domain
{
    public class DrugInteractionClass : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern Int32 DrugInteractionClass_getId(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr DrugInteractionClass_getName(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void DrugInteractionClass_release(IntPtr list);

        internal DrugInteractionClass(IntPtr pointer) : base(pointer)
        {
        }

        ~DrugInteractionClass()
        {
            if (_pointer != IntPtr.Zero)
            {
                DrugInteractionClass_release(_pointer);
            }
        }

        public void Dispose()
        {
            DrugInteractionClass_release(_pointer);
            // Zeroing the pointer makes the finalizer skip its release call.
            _pointer = IntPtr.Zero;
        }

        public Int32 Id
        {
            get
            {

                var __returnValue = DrugInteractionClass_getId(_pointer);
                return __returnValue;
            }
        }

        public String Name
        {
            get
            {

                var __returnValue = DrugInteractionClass_getName(_pointer);
                // The name is copied from native ANSI text on each read and is null when the
                // native pointer is zero.
                return Marshal.PtrToStringAnsi(__returnValue);
            }
        }

    }
}
