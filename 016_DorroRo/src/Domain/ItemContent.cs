/*
 * Exposes a native item-content record, which is a quantity, its unit and the item it belongs to,
 * by calling a dorroro.dll getter on the held pointer for each property read. The native record is
 * freed either by Dispose or, if the pointer is still set, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a Item's quantity info.
    /// </summary>
    public class ItemContent : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern double ItemContent_getContentQuantity(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr ItemContent_getContentUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr ItemContent_getItem(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void ItemContent_release(IntPtr list);

        internal ItemContent(IntPtr pointer) : base(pointer)
        {}

        /// <summary>
        /// Releases only when Dispose has not already zeroed the pointer, so the record is not
        /// freed twice.
        /// </summary>
        ~ItemContent()
        {
            if (_pointer != IntPtr.Zero)
            {
                ItemContent_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            ItemContent_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary> Quantity value </summary>
        public double ContentQuantity
        {
            get { return ItemContent_getContentQuantity(_pointer); }
        }

        /// <summary> Unit of the quantity</summary>
        public PosologyUnit ContentUnit
        {
            get
            {
                IntPtr value = ItemContent_getContentUnit(_pointer);
                // A zero pointer from the native call maps to null; otherwise a new PosologyUnit
                // wraps it on every read.
                return value != IntPtr.Zero ? new PosologyUnit(value) : null;
            }
        }

        public Item Item
        {
            get
            {
                IntPtr value = ItemContent_getItem(_pointer);
                return value != IntPtr.Zero ? new Item(value) : null;
            }
        }
    }
}
