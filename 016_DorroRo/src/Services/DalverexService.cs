/*
 * Looks up Dalverex records in native code. Each method passes the stored vapi handle and its
 * argument to a dorroro.dll function. A non-zero result is wrapped in a Dalverex or DalverexList,
 * and a zero pointer gives null. The handle is set only by GetInstance, so that call must come
 * before any search. Each returned wrapper releases its native object on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

using DorroRo.Domain;

namespace DorroRo.Services {
    public class DalverexService : AbstractDalverexService<DalverexService> {
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_getChildren(IntPtr vapi, int dalverexId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_getParent(IntPtr vapi, int dalverexId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_getRootNode(IntPtr vapi);
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_searchById(IntPtr vapi, int dalverexId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")]
        private static extern IntPtr DalverexService_searchByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// Native handle shared by every search; it stays IntPtr.Zero until GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Stores the handle and returns this same object, so a repeated call replaces the handle
        /// rather than creating a new service.
        /// </summary>
        internal override DalverexService GetInstance(IntPtr vapi) {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Returns null, not an empty list, when the native side gives back a zero pointer.
        /// </summary>
        public DalverexList GetChildren(int dalverexId) {
            IntPtr pointer = DalverexService_getChildren(vapi, dalverexId);
            if(pointer != IntPtr.Zero) {
                return new DalverexList(pointer);
            }
            return null;
        }

        public Dalverex GetParent(int dalverexId) {
            IntPtr pointer = DalverexService_getParent(vapi, dalverexId);
            if(pointer != IntPtr.Zero) {
                return new Dalverex(pointer);
            }
            return null;
        }

        public Dalverex GetRootNode() {
            IntPtr pointer = DalverexService_getRootNode(vapi);
            if(pointer != IntPtr.Zero) {
                return new Dalverex(pointer);
            }
            return null;
        }

        public Dalverex SearchById(int dalverexId) {
            IntPtr pointer = DalverexService_searchById(vapi, dalverexId);
            if(pointer != IntPtr.Zero) {
                return new Dalverex(pointer);
            }
            return null;
        }

        /// <summary>
        /// The name is marshalled as a null-terminated ANSI string, so its characters are converted
        /// through the system ANSI code page.
        /// </summary>
        public DalverexList SearchByName(string name) {
            IntPtr pointer = DalverexService_searchByName(vapi, name);
            if(pointer != IntPtr.Zero) {
                return new DalverexList(pointer);
            }
            return null;
        }

        public DalverexList SearchByProductId(int productId) {
            IntPtr pointer = DalverexService_searchByProductId(vapi, productId);
            if(pointer != IntPtr.Zero) {
                return new DalverexList(pointer);
            }
            return null;
        }
    }
}
