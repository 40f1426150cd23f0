/*
 * Wraps a native full pack record, and the native list of such records, through dorroro.dll calls
 * on the held pointer. Each property read goes to native code again and wraps the returned pointer
 * in a fresh object. The list class hands its three native functions to its base, and GetInstance
 * turns an item pointer into a PackFull.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// PackFull POD
    /// </summary>
    public class PackFull : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackFull_getIndicators(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackFull_getPack(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackFull_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void PackFull_release(System.IntPtr list);

        internal PackFull(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Releases only a handle that Dispose has not already released and zeroed.
        /// </summary>
        ~PackFull() { if (_pointer != System.IntPtr.Zero) PackFull_release(_pointer); }
        public void Dispose() { PackFull_release(_pointer); _pointer = System.IntPtr.Zero; }

        public IndicatorList Indicators { get { return new IndicatorList(PackFull_getIndicators(_pointer)); } }
        /// <summary>
        /// A zero pointer from native code means no pack and is given back as null; Product follows
        /// the same rule, while Indicators wraps the pointer as returned.
        /// </summary>
        public Pack Pack { get { System.IntPtr p = PackFull_getPack(_pointer); return p != System.IntPtr.Zero ? new Pack(p) : null; } }
        public Product Product { get { System.IntPtr p = PackFull_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
    }

    /// <summary>
    /// Typed list of full pack records fetched item by item from native memory.
    /// </summary>
    public class PackFullList : AbstractDalverexList<PackFull>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr PackFullList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int PackFullList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void PackFullList_release(System.IntPtr list);

        internal PackFullList(System.IntPtr pointer)
      : base(pointer, PackFullList_getItem, PackFullList_getCount, PackFullList_release) { }

        internal override PackFull GetInstance(System.IntPtr value) { return new PackFull(value); }
    }
}
