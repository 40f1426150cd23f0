/*
 * Typed list over a native collection of pack result pages. The native item, count and release
 * functions are passed to the list base, and GetInstance wraps each item pointer as an
 * AdaptedPackPagedResultDto.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptedPackPagedResultDtoList : AbstractDalverexList<AdaptedPackPagedResultDto>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedPackPagedResultDtoList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDtoList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedPackPagedResultDtoList_release(System.IntPtr list);

        internal AdaptedPackPagedResultDtoList(System.IntPtr pointer) : base(pointer, AdaptedPackPagedResultDtoList_getItem, AdaptedPackPagedResultDtoList_getCount, AdaptedPackPagedResultDtoList_release) {}

        /// <summary>
        /// Every call creates a new page wrapper with its own finalizer.
        /// </summary>
        internal override AdaptedPackPagedResultDto GetInstance(System.IntPtr value)
        {
            return new AdaptedPackPagedResultDto(value);
        }
    }
}
