using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Item indicates the quantity of a Substance of a Product.
    /// </summary>
    public class Item : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr Item_getFullName(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int Item_getId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Item_getName(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Item_getPosologyUnit(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern float Item_getQuantity(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void Item_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the item handle and releases it in the finalizer or in Dispose.
        /// </summary>
        internal Item(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// The finalizer skips the release once Dispose has zeroed the handle.
        /// </summary>
        ~Item()
        {
            if (_pointer != IntPtr.Zero) Item_release(_pointer);
        }
        
        /// <summary>
        /// Dispose releases the handle immediately and clears it, so the finalizer does not release
        /// it again.
        /// </summary>
        public void Dispose()
        {
            Item_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// The full item name.
        /// </summary>
        public string FullName { get { return Marshal.PtrToStringAnsi(Item_getFullName(_pointer)); } }

        /// <summary>
        /// The unique item id.
        /// </summary>
        public int Id { get { return Item_getId(_pointer); } }

        /// <summary>
        /// The item name.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(Item_getName(_pointer)); } }

        /// <summary>
        /// The PosologyUnit
        /// </summary>
        public PosologyUnit PosologyUnit { get { IntPtr p = Item_getPosologyUnit(_pointer); return p == IntPtr.Zero ? null : new PosologyUnit(p); } }

        /// <summary>
        /// The item quantity.
        /// </summary>
        public float Quantity { get { return Item_getQuantity(_pointer); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of Item behaving as a C# List
    /// </summary>
    public class ItemList : AbstractDalverexList<Item>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ItemList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ItemList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ItemList_release(IntPtr list);

        /// <summary>
        /// The native accessors are handed to the base list, and each element is wrapped as an
        /// Item.
        /// </summary>
        internal ItemList(IntPtr pointer) : base(pointer, ItemList_getItem, ItemList_getCount, ItemList_release) { }

        internal override Item GetInstance(IntPtr value)
        {
            return new Item(value);
        }
    }

    /// <summary>
    /// Wraps a Product. For each item of the Product, gives its Compositions
    /// </summary>
    public class ItemCompositionsCouple : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr ItemCompositionsCouple_getCompositions(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr ItemCompositionsCouple_getItem(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ItemCompositionsCouple_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the couple handle and releases it in the finalizer or in Dispose.
        /// </summary>
        internal ItemCompositionsCouple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// The release runs only when Dispose has not already cleared the handle.
        /// </summary>
        ~ItemCompositionsCouple()
        {
            if (_pointer != IntPtr.Zero) ItemCompositionsCouple_release(_pointer);
        }
        
        /// <summary>
        /// The handle is zeroed after release so the finalizer skips it.
        /// </summary>
        public void Dispose()
        {
            ItemCompositionsCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// The Compositions of the item.
        /// </summary>
        public CompositionList Compositions { get { return new CompositionList(ItemCompositionsCouple_getCompositions(_pointer)); } }

        /// <summary>
        /// The item.
        /// </summary>
        public Item Item { get { IntPtr p = ItemCompositionsCouple_getItem(_pointer); return p == IntPtr.Zero ? null : new Item(p); } }

    }
}
