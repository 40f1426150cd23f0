/*
 * Wraps a native object reached through the base class field _pointer, and exposes its common name
 * group and its typed indication list by calling exported functions of dorroro.dll. Nothing is
 * cached: each property read goes back to the native side and builds a new managed wrapper around
 * the pointer it returns.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class CommonNameGroupTypedIndication : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndication_getCommonNameGroup")]
        internal static extern IntPtr CommonNameGroupTypedIndication_getCommonNameGroup(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndication_getTypedIndicationList")]
        internal static extern IntPtr CommonNameGroupTypedIndication_getTypedIndicationList(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndication_release")]
        internal static extern void CommonNameGroupTypedIndication_release(IntPtr list);

        internal CommonNameGroupTypedIndication(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// The finalizer calls release only while the pointer is non-zero, so it skips the call
        /// once Dispose has zeroed the pointer.
        /// </summary>
        ~CommonNameGroupTypedIndication()
        {
            if (_pointer != IntPtr.Zero)
            {
                CommonNameGroupTypedIndication_release(_pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupTypedIndication_release(_pointer);
            // Zeroing the pointer after the release call is what tells the finalizer that nothing
            // is left to release.
            _pointer = IntPtr.Zero;
        }
    
        public CommonNameGroup CommonNameGroup {
            get {
                IntPtr p = CommonNameGroupTypedIndication_getCommonNameGroup(_pointer);
                // A zero pointer from the native side becomes null rather than a wrapper around an
                // empty pointer.
                if (p != IntPtr.Zero) {
                    return new CommonNameGroup(p);
                }
                return null;
            }
            
        }
    
        public TypedIndicationList TypedIndicationList {
            get {
                return new TypedIndicationList(CommonNameGroupTypedIndication_getTypedIndicationList(_pointer));
            }
            
        }
    }
}
