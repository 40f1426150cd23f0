/*
 * Navigates and searches the Saumon tree held by dorroro.dll. It can get the root node, the parent
 * or children of a node, a node by id, and nodes by name or by product id. GetInstance must first
 * store the native handle that every call passes along. Single results are wrapped as Saumon and
 * multiple results as SaumonList, and a zero pointer always becomes null.
 */
using System;
using DorroRo.Domain;
using System.Runtime.InteropServices;

namespace DorroRo.Services {

    public class SaumonService: AbstractDalverexService<SaumonService> {
        /// <summary>
        /// This native handle is assigned only in GetInstance and is IntPtr.Zero before that call.
        /// </summary>
        private IntPtr vapi;

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_getChildren")]
        private static extern IntPtr SaumonService_getChildren(IntPtr vapi, int saumonId);

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_getParent")]
        private static extern IntPtr SaumonService_getParent(IntPtr vapi, int saumonId);

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_getRootNode")]
        private static extern IntPtr SaumonService_getRootNode(IntPtr vapi);

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_searchById")]
        private static extern IntPtr SaumonService_searchById(IntPtr vapi, int saumonId);

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_searchByName")]
        private static extern IntPtr SaumonService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro.dll", EntryPoint = "SaumonService_searchByProductId")]
        private static extern IntPtr SaumonService_searchByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// This records the handle and returns the same instance, so later calls use that handle.
        /// </summary>
        internal override SaumonService GetInstance(IntPtr vapi) {
            this.vapi = vapi;
            return this;
        }
        public SaumonList GetChildren(int saumonId) {
            IntPtr ptr = SaumonService_getChildren(this.vapi, saumonId);
            // A zero pointer gives null, so a caller cannot tell an unknown id from a node with no
            // children.
            return ptr != IntPtr.Zero ? new SaumonList(ptr) : null;
        }

        public Saumon GetParent(int saumonId) {
            IntPtr ptr = SaumonService_getParent(this.vapi, saumonId);
            // This returns null when the native side gives no parent, for example when it is asked
            // about a node that has none.
            return ptr != IntPtr.Zero ? new Saumon(ptr) : null;
        }

        public Saumon GetRootNode() {
            // The root is found without any id, using only the stored handle.
            IntPtr ptr = SaumonService_getRootNode(this.vapi);
            return ptr != IntPtr.Zero ? new Saumon(ptr) : null;
        }

        public Saumon SearchById(int saumonId) {
            // The id lookup returns a single Saumon, or null if the pointer is zero.
            IntPtr ptr = SaumonService_searchById(this.vapi, saumonId);
            return ptr != IntPtr.Zero ? new Saumon(ptr) : null;
        }

        public SaumonList SearchByName(string name) {
            // The name is marshalled as a null-terminated ANSI string because of the LPStr
            // attribute on the import. Several matches come back as a SaumonList.
            IntPtr ptr = SaumonService_searchByName(this.vapi, name);
            return ptr != IntPtr.Zero ? new SaumonList(ptr) : null;
        }

        public SaumonList SearchByProductId(int productId) {
            // The product-id lookup returns a list, or null when the native pointer is zero.
            IntPtr ptr = SaumonService_searchByProductId(this.vapi, productId);
            return ptr != IntPtr.Zero ? new SaumonList(ptr) : null;
        }
    }
}
