/*
 * Typed list over a native collection of adapted-drug results. The constructor hands the native
 * item, count and release functions to the list base, and GetInstance wraps each item pointer as
 * an AdaptedDrugResultDto.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptedDrugResultDtoList : AbstractDalverexList<AdaptedDrugResultDto>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDtoList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedDrugResultDtoList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedDrugResultDtoList_release(System.IntPtr list);

        internal AdaptedDrugResultDtoList(System.IntPtr pointer) : base(pointer, AdaptedDrugResultDtoList_getItem, AdaptedDrugResultDtoList_getCount, AdaptedDrugResultDtoList_release) {}

        /// <summary>
        /// Every call builds a new wrapper that owns the release of its pointer.
        /// </summary>
        internal override AdaptedDrugResultDto GetInstance(System.IntPtr value)
        {
            return new AdaptedDrugResultDto(value);
        }
    }
}
