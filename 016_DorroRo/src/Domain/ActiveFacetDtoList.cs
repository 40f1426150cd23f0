/*
 * Typed list over a native collection of facets. The native item, count and release functions go
 * to the list base at construction, and this class only turns each item pointer into an
 * ActiveFacetDto.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActiveFacetDtoList : AbstractDalverexList<ActiveFacetDto>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveFacetDtoList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int ActiveFacetDtoList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void ActiveFacetDtoList_release(System.IntPtr list);

        internal ActiveFacetDtoList(System.IntPtr pointer) : base(pointer, ActiveFacetDtoList_getItem, ActiveFacetDtoList_getCount, ActiveFacetDtoList_release) {}

        /// <summary>
        /// Every call builds a new wrapper with its own finalizer.
        /// </summary>
        internal override ActiveFacetDto GetInstance(System.IntPtr value)
        {
            return new ActiveFacetDto(value);
        }
    }
}
