/*
 * Exposes a native list of AdaptedUcdPagedResultDto items through the shared list base. The
 * constructor supplies this list type's item, count and release entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AdaptedUcdPagedResultDtoList : AbstractDalverexList<AdaptedUcdPagedResultDto> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AdaptedUcdPagedResultDtoList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDtoList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedUcdPagedResultDtoList_release(IntPtr list);

        internal AdaptedUcdPagedResultDtoList(IntPtr pointer)
            : base(pointer, AdaptedUcdPagedResultDtoList_getItem, AdaptedUcdPagedResultDtoList_getCount, AdaptedUcdPagedResultDtoList_release) { }

        /// <summary>
        /// Wraps each item pointer in a new AdaptedUcdPagedResultDto, which has its own Dispose and
        /// finalizer.
        /// </summary>
        internal override AdaptedUcdPagedResultDto GetInstance(IntPtr value) { return new AdaptedUcdPagedResultDto(value); }
    }
}
