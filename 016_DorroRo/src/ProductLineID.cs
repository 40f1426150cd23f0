/*
 * Integer product line identifiers, with -1 marking an invalid id, plus a struct that carries them
 * across the native boundary.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo {
    public enum ProductLineID {
        INVALID_DALVEREX_PRODUCTID = -1,
        VIDALCD_PRODUCTID = 0,
        VIDALDENTAIRE_PRODUCTID = 1,
        VIDALEXPERT_PRODUCTID = 2,
        VIDALDENTAIRE_NETWORK_PRODUCTID = 3,
        VIDALEXPERT_NETWORK_PRODUCTID = 4,
        VIDALCD_SDK_PRODUCTID = 5,
        VIDALDENTAIRE_SDK_PRODUCTID = 6,
        VIDALEXPERT_SDK_PRODUCTID = 7,
        VIDALDENTAIRE_NETWORK_SDK_PRODUCTID = 8,
        VIDALEXPERT_NETWORK_SDK_PRODUCTID = 9,
        ABU_DHABI_PRODUCTID = 10,
        ABU_DHABI_SDK_PRODUCTID = 11,
        DALVEREX = 12,
        PDF_Dalverex_HTML = 13
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct ProductLines {
        public Int32 count;
        /// <summary>
        /// Marshalled inline as exactly 64 four-byte ints after the Int32 count, so the native
        /// layout must be 4 + 64 × 4 = 260 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.I4)]
        public ProductLineID[] productID;
    }
}
