/*
 * Gives managed read access to one native Specialist record, reading the id and name from the
 * dorroro library on every access. The record is freed either by Dispose or, if that is never
 * called, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Specialist : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern int Specialist_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr Specialist_getName(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void Specialist_release(IntPtr list);
        #endregion

        internal Specialist(IntPtr pointer) : base(pointer)
        {
        }

        ~Specialist()
        {
            if(_pointer != IntPtr.Zero)
                Specialist_release(_pointer);
        }

        /// <summary>
        /// After the release the pointer is set to zero, which the finalizer checks before
        /// releasing.
        /// </summary>
        public void Dispose()
        {
            Specialist_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id
        {
            get
            {
                return Specialist_getId(_pointer);
            }
        }
        
        public string Name
        {
            get
            {
                // The native ANSI name is copied into a managed string, and a zero pointer gives
                // null.
                return Marshal.PtrToStringAnsi(Specialist_getName(_pointer));
            }
        }
    }
}
