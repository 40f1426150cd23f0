/*
 * Wraps a native company record and reads its address, id and name from dorroro.dll each time a
 * property is read. Strings are copied out of native memory as ANSI text into new managed strings,
 * so a returned string does not depend on the native buffer staying alive.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Company : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "Company_getAddress")]
        internal static extern IntPtr Company_getAddress(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Company_getId")]
        internal static extern int Company_getId(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "Company_getName")]
        internal static extern IntPtr Company_getName(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "Company_release")]
        internal static extern void Company_release(IntPtr list);

        internal Company(IntPtr pointer) : base(pointer)
        {
        }

        ~Company()
        {
            if (_pointer != IntPtr.Zero)
            {
                Company_release(_pointer);
            }
        }

        public void Dispose()
        {
            Company_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public string Address {
            get {
                // Marshal.PtrToStringAnsi returns null for a zero pointer, so a missing address
                // reads as null instead of throwing.
                return Marshal.PtrToStringAnsi(Company_getAddress(_pointer));
            }
            
        }
    
        public int Id {
            get {
                return Company_getId(_pointer);
            }
            
        }
    
        public string Name {
            get {
                return Marshal.PtrToStringAnsi(Company_getName(_pointer));
            }
            
        }
    }
}
