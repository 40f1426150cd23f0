/*
 * Gives managed read access to one native SpecialistCenter record. Its id and name are fetched
 * from the dorroro library on every read rather than stored. The native record is freed by
 * Dispose, or by the finalizer when Dispose was not called.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SpecialistCenter : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern int SpecialistCenter_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr SpecialistCenter_getName(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void SpecialistCenter_release(IntPtr list);
        #endregion

        internal SpecialistCenter(IntPtr pointer) : base(pointer)
        {
        }

        ~SpecialistCenter()
        {
            if(_pointer != IntPtr.Zero)
                SpecialistCenter_release(_pointer);
        }

        /// <summary>
        /// Setting the pointer to zero after the release stops the finalizer from releasing the
        /// record a second time.
        /// </summary>
        public void Dispose()
        {
            SpecialistCenter_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id
        {
            get
            {
                return SpecialistCenter_getId(_pointer);
            }
        }
        
        public string Name
        {
            get
            {
                // The native text is copied into a new managed string, and null is returned when
                // the native pointer is zero.
                return Marshal.PtrToStringAnsi(SpecialistCenter_getName(_pointer));
            }
        }
    }
}
