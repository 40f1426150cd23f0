/*
 * Gives managed read access to one native Semp record through the dorroro library. Each property
 * calls the native getter on the held pointer every time it is read, so no value is cached on the
 * managed side. The native record is freed by Dispose, or by the finalizer if Dispose was not
 * called.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Semp : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr Semp_getCode(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern int Semp_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr Semp_getName(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void Semp_release(IntPtr list);
        #endregion

        internal Semp(IntPtr pointer) : base(pointer)
        {
        }

        ~Semp()
        {
            if(_pointer != IntPtr.Zero)
                Semp_release(_pointer);
        }

        /// <summary>
        /// Clearing the pointer after the release makes the finalizer's zero check skip a second
        /// release of the same record.
        /// </summary>
        public void Dispose()
        {
            Semp_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Code
        {
            get
            {
                // PtrToStringAnsi copies the native ANSI text into a new managed string, and a
                // zero pointer gives null.
                return Marshal.PtrToStringAnsi(Semp_getCode(_pointer));
            }
        }
        
        public int Id
        {
            get
            {
                return Semp_getId(_pointer);
            }
        }
        
        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(Semp_getName(_pointer));
            }
        }
    }
}
