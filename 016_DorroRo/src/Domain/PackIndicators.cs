/*
 * Wraps a native pack-with-indicators record, and the native list of them, through dorroro.dll, in
 * the same shape as PackFull but without a product. Each property read calls native code again and
 * builds a new wrapper, so two reads give two distinct objects over the returned pointers.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// PackIndicators POD
    /// </summary>
    public class PackIndicators : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackIndicators_getIndicators(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackIndicators_getPack(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PackIndicators_release(System.IntPtr list);

        internal PackIndicators(System.IntPtr pointer) : base(pointer) { }
        ~PackIndicators() { if (_pointer != System.IntPtr.Zero) PackIndicators_release(_pointer); }
        /// <summary>
        /// Zeroing the pointer after release keeps the finalizer from releasing the same handle a
        /// second time.
        /// </summary>
        public void Dispose() { PackIndicators_release(_pointer); _pointer = System.IntPtr.Zero; }

        public IndicatorList Indicators { get { return new IndicatorList(PackIndicators_getIndicators(_pointer)); } }
        public Pack Pack { get { System.IntPtr p = PackIndicators_getPack(_pointer); return p != System.IntPtr.Zero ? new Pack(p) : null; } }
    }

    /// <summary>
    /// Typed list of pack indicator records fetched item by item from native memory.
    /// </summary>
    public class PackIndicatorsList : AbstractDalverexList<PackIndicators>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackIndicatorsList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PackIndicatorsList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PackIndicatorsList_release(System.IntPtr list);

        /// <summary>
        /// The base receives the item, count and release functions, and GetInstance below wraps an
        /// item pointer as a PackIndicators.
        /// </summary>
        internal PackIndicatorsList(System.IntPtr pointer)
      : base(pointer, PackIndicatorsList_getItem, PackIndicatorsList_getCount, PackIndicatorsList_release) { }

        internal override PackIndicators GetInstance(System.IntPtr value) { return new PackIndicators(value); }
    }
}
