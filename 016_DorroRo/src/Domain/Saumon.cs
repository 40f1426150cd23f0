/*
 * Wraps a native Saumon record holding a code, an integer id and a name, all read from dorroro.dll
 * on every property access. SaumonService returns these records and builds its tree navigation on
 * the id. The record is released by Dispose or, failing that, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class Saumon: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "Saumon_getCode")]
        internal static extern IntPtr Saumon_getCode(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Saumon_getId")]
        internal static extern int Saumon_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Saumon_getName")]
        internal static extern IntPtr Saumon_getName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Saumon_release")]
        internal static extern void Saumon_release(IntPtr list);

        internal Saumon(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The finalizer releases the record only while the pointer is still set.
        /// </summary>
        ~Saumon() {
            if (_pointer != IntPtr.Zero) {
                Saumon_release(_pointer);
            }
        }

        public void Dispose() {
            Saumon_release(_pointer);
            // Zeroing the pointer prevents a second release from the finalizer.
            _pointer = IntPtr.Zero;
        }

        
        public string Code { 
            get {
				// The code is read as ANSI text and is null for a zero native pointer.
				return Marshal.PtrToStringAnsi(Saumon_getCode(_pointer));
            }
        }
        
        public int Id { 
            get {
                // SaumonService's GetChildren, GetParent and SearchById take this id.
                return Saumon_getId(_pointer);
            }
        }

        public string Name { 
            get {
				return Marshal.PtrToStringAnsi(Saumon_getName(_pointer));
            }
        }
    }
}
