/*
 * Wraps a native identifier made of an integer id and a CompositeType, each read from dorroro.dll
 * whenever the matching property is read. The type is marshaled directly as the CompositeType
 * enum. The finalizer releases the native object only while _pointer is non-zero, and Dispose sets
 * _pointer to zero after its own release call.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class CompositeId : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "CompositeId_getCompositeType")]
        internal static extern CompositeType CompositeId_getCompositeType(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "CompositeId_getId")]
        internal static extern int CompositeId_getId(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "CompositeId_release")]
        internal static extern void CompositeId_release(IntPtr list);

        internal CompositeId(IntPtr pointer) : base(pointer)
        {
        }

        ~CompositeId()
        {
            if (_pointer != IntPtr.Zero)
            {
                CompositeId_release(_pointer);
            }
        }

        public void Dispose()
        {
            CompositeId_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public CompositeType CompositeType {
            get {
                return CompositeId_getCompositeType(_pointer);
            }
            
        }
    
        public int Id {
            get {
                return CompositeId_getId(_pointer);
            }
            
        }
    }
}
