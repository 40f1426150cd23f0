/*
 * Exposes a native list of AdaptedProductPagedResultDto items through the shared list base. The
 * constructor hands the base this list type's item, count and release entry points from the native
 * library.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AdaptedProductPagedResultDtoList : AbstractDalverexList<AdaptedProductPagedResultDto> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AdaptedProductPagedResultDtoList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDtoList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedProductPagedResultDtoList_release(IntPtr list);

        internal AdaptedProductPagedResultDtoList(IntPtr pointer)
            : base(pointer, AdaptedProductPagedResultDtoList_getItem, AdaptedProductPagedResultDtoList_getCount, AdaptedProductPagedResultDtoList_release) { }

        /// <summary>
        /// Wraps an item pointer, as it is, in a new AdaptedProductPagedResultDto, so each call
        /// gives a separate wrapper object.
        /// </summary>
        internal override AdaptedProductPagedResultDto GetInstance(IntPtr value) { return new AdaptedProductPagedResultDto(value); }
    }
}
