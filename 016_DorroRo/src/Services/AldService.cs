/*
 * Runs Ald lookups against the native library with various keys. Most lookups return an AldList;
 * one returns a single Ald, and one returns product couples. GetInstance stores the native handle
 * and returns the same service, and every query passes that handle, so GetInstance must be called
 * first. A zero pointer from the library becomes null, and any other result is wrapped without
 * further checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services {
    public class AldService : AbstractDalverexService<AldService> {
        /// <summary>
        /// Native handle shared by all lookups. It remains IntPtr.Zero until GetInstance assigns
        /// it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Returning this means the caller gets the same object, now bound to the given handle. A
        /// later call rebinds every query.
        /// </summary>
        internal override AldService GetInstance(IntPtr vapi) { this.vapi = vapi; return this; }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_getAllAlds(IntPtr vapi);
        public AldList GetAllAlds() { IntPtr ptr = AldService_getAllAlds(vapi); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_getChildren(IntPtr vapi, int aldId);
        public AldList GetChildren(int aldId) { IntPtr ptr = AldService_getChildren(vapi, aldId); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByCim10Id(IntPtr vapi, int cim10Id);
        public AldList SearchByCim10Id(int cim10Id) { IntPtr ptr = AldService_searchByCim10Id(vapi, cim10Id); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByCodes(IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] codes, int ncodes);
        /// <summary>
        /// Codes are copied into an array and marshaled as an array of ANSI string pointers,
        /// together with its count. A null sequence throws before the native call, and an empty one
        /// sends count 0.
        /// </summary>
        public AldList SearchByCodes(IEnumerable<string> codes) { string[] codeArray = new List<string>(codes).ToArray(); IntPtr ptr = AldService_searchByCodes(vapi, codeArray, codeArray.Length); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByCommonNameGroupId(IntPtr vapi, int cngId);
        public AldList SearchByCommonNameGroupId(int cngId) { IntPtr ptr = AldService_searchByCommonNameGroupId(vapi, cngId); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchById(IntPtr vapi, int aldId);
        /// <summary>
        /// The only single-record lookup here: it yields one Ald, or null when the library returns
        /// zero.
        /// </summary>
        public Ald SearchById(int aldId) { IntPtr ptr = AldService_searchById(vapi, aldId); return ptr == IntPtr.Zero ? null : new Ald(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        /// <summary>
        /// The name is passed to the library as an ANSI string.
        /// </summary>
        public AldList SearchByName(string name) { IntPtr ptr = AldService_searchByName(vapi, name); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByPackId(IntPtr vapi, int packId);
        public AldList SearchByPackId(int packId) { IntPtr ptr = AldService_searchByPackId(vapi, packId); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByProductId(IntPtr vapi, int productId);
        public AldList SearchByProductId(int productId) { IntPtr ptr = AldService_searchByProductId(vapi, productId); return ptr == IntPtr.Zero ? null : new AldList(ptr); }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AldService_searchByProductIds(IntPtr vapi, int[] productIds, int nproductIds);
        /// <summary>
        /// Unlike the other lookups, this one returns a ProductAldAtcListCoupleList rather than an
        /// AldList. The ids are copied into an int array and sent with their count, as in
        /// SearchByCodes.
        /// </summary>
        public ProductAldAtcListCoupleList SearchByProductIds(IEnumerable<int> productIds) { int[] ids = new List<int>(productIds).ToArray(); IntPtr ptr = AldService_searchByProductIds(vapi, ids, ids.Length); return ptr == IntPtr.Zero ? null : new ProductAldAtcListCoupleList(ptr); }
    }
}
