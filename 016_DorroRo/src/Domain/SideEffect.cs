/*
 * Gives managed read access to one native side-effect record through the dorroro library. Id and
 * Name are read from native code on every access. Apparatus returns a new wrapper object around
 * the linked native record. The record is freed by Dispose, or otherwise by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SideEffect : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SideEffect_getApparatus(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern int SideEffect_getId(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern IntPtr SideEffect_getName(IntPtr instance);
        [DllImport("dorroro")]
        internal static extern void SideEffect_release(IntPtr list);
        #endregion

        internal SideEffect(IntPtr pointer) : base(pointer)
        {
        }

        ~SideEffect()
        {
            if(_pointer != IntPtr.Zero)
                SideEffect_release(_pointer);
        }

        /// <summary>
        /// Zeroing the pointer after the release stops the finalizer from releasing it a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            SideEffect_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Apparatus Apparatus
        {
            get
            {
                // A zero pointer from native code means there is no linked apparatus, and the
                // property returns null. Any other value gets a new Apparatus wrapper on every
                // read, so two reads do not return the same object.
                var p = SideEffect_getApparatus(_pointer);
                return p != IntPtr.Zero ? new Domain.Apparatus(p) : null;
            }
        }
        
        public int Id
        {
            get
            {
                return SideEffect_getId(_pointer);
            }
        }
        
        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(SideEffect_getName(_pointer));
            }
        }
    }
}
