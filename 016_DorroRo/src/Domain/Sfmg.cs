/*
 * Gives managed read access to one native Sfmg record through the dorroro library. Each property
 * calls the native getter on the held pointer every time it is read, so nothing is cached. The
 * native record is freed by Dispose, or by the finalizer when Dispose was never called.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Sfmg : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr Sfmg_getCode(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern int Sfmg_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr Sfmg_getName(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void Sfmg_release(IntPtr list);
        #endregion

        internal Sfmg(IntPtr pointer) : base(pointer)
        {
        }

        ~Sfmg()
        {
            if (_pointer != IntPtr.Zero)
                Sfmg_release(_pointer);
        }

        /// <summary>
        /// Setting the pointer to zero after the release keeps the finalizer from releasing the
        /// same record again.
        /// </summary>
        public void Dispose()
        {
            Sfmg_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Code
        {
            get
            {
                // The native ANSI text is copied into a new managed string, and a zero pointer
                // yields null.
                return Marshal.PtrToStringAnsi(Sfmg_getCode(_pointer));
            }
        }
        
        public int Id
        {
            get
            {
                return Sfmg_getId(_pointer);
            }
        }
        
        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(Sfmg_getName(_pointer));
            }
        }
    }
}
