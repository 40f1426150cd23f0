/*
 * Wraps a native route record from dorroro.dll with an id, a name, a parent id, a ranking and an
 * out-of-SPC flag. Each property calls the native getter on every read. The record is freed by
 * Dispose or, if Dispose is never called, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class Route: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "Route_getId")]
        internal static extern int Route_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Route_getName")]
        internal static extern IntPtr Route_getName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Route_getOutOfSPC")]
        internal static extern char Route_getOutOfSPC(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Route_getParentId")]
        internal static extern int Route_getParentId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Route_getRanking")]
        internal static extern int Route_getRanking(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Route_release")]
        internal static extern void Route_release(IntPtr list);

        internal Route(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The release runs only when Dispose has not already zeroed the pointer.
        /// </summary>
        ~Route() {
            if (_pointer != IntPtr.Zero) {
                Route_release(_pointer);
            }
        }

        public void Dispose() {
            Route_release(_pointer);
            // Clearing the pointer keeps the finalizer from releasing the record a second time.
            _pointer = IntPtr.Zero;
        }

        
        public int Id { 
            get {
                return Route_getId(_pointer);
            }
        }

        public string Name { 
            get {
				return Marshal.PtrToStringAnsi(Route_getName(_pointer));
            }
        }

        public bool OutOfSPC { 
            get {
				// The native flag arrives as a char, and any non-zero value counts as true. For
				// example, 0 gives false and 1 gives true.
				return Route_getOutOfSPC(_pointer) > 0;
            }
        }
        
        public int ParentId { 
            get {
                // The parent id is returned exactly as the native getter gives it, with no lookup
                // of the parent route.
                return Route_getParentId(_pointer);
            }
        }
        
        public int Ranking { 
            get {
                // The ranking is passed through unchanged from the native getter.
                return Route_getRanking(_pointer);
            }
        }
    }
}
