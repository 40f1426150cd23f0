/*
 * Navigates and searches the Semp hierarchy held by the dorroro library. GetInstance stores a
 * native handle, and every query then sends that handle to a native function. Each query wraps the
 * returned pointer as a Semp for a single result or a SempList for several, and returns null when
 * the native side returns zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class SempService : AbstractDalverexService<SempService>
    {
        #region PInvoke
        [DllImport("dorroro")]
        static extern IntPtr SempService_getChildren(IntPtr vapi, int sempId);

        [DllImport("dorroro")]
        static extern IntPtr SempService_getParent(IntPtr vapi, int sempId);

        [DllImport("dorroro")]
        static extern IntPtr SempService_getRootNode(IntPtr vapi);

        [DllImport("dorroro")]
        static extern IntPtr SempService_searchById(IntPtr vapi, int sempId);

        [DllImport("dorroro")]
        static extern IntPtr SempService_searchByName(IntPtr vapi, 
            [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro")]
        static extern IntPtr SempService_searchByProductId(IntPtr vapi, int productId);
        #endregion

        /// <summary>
        /// Native handle shared by every query in this class. It stays IntPtr.Zero until
        /// GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Stores the handle and returns this same object, not a new one, so a later call with a
        /// different handle replaces it for every query.
        /// </summary>
        internal override SempService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Returns the direct children of the given Semp as a list, or null when native code
        /// returns no list.
        /// </summary>
        public Domain.SempList GetChildren(int sempId)
        {
            var p = SempService_getChildren(vapi, sempId);
            return p != IntPtr.Zero ? new Domain.SempList(p) : null;
        }

        /// <summary>
        /// Walks one level up the hierarchy, and returns null when native code reports no parent.
        /// </summary>
        public Domain.Semp GetParent(int sempId)
        {
            var p = SempService_getParent(vapi, sempId);
            return p != IntPtr.Zero ? new Domain.Semp(p) : null;
        }

        public Domain.Semp GetRootNode()
        {
            var p = SempService_getRootNode(vapi);
            return p != IntPtr.Zero ? new Domain.Semp(p) : null;
        }

        public Domain.Semp SearchById(int sempId)
        {
            var p = SempService_searchById(vapi, sempId);
            return p != IntPtr.Zero ? new Domain.Semp(p) : null;
        }

        /// <summary>
        /// The name is marshalled as a null-terminated ANSI string because of the LPStr attribute.
        /// </summary>
        public Domain.SempList SearchByName(string name)
        {
            var p = SempService_searchByName(vapi, name);
            return p != IntPtr.Zero ? new Domain.SempList(p) : null;
        }

        public Domain.SempList SearchByProductId(int productId)
        {
            var p = SempService_searchByProductId(vapi, productId);
            return p != IntPtr.Zero ? new Domain.SempList(p) : null;
        }
    }
}
