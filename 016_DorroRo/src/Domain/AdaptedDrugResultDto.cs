/*
 * Wraps a native result that bundles three paged result sets (packs, products and Ucds) with two
 * facet lists, one of active facets and one of available facets. Each paged set reads as null when
 * the library gives a zero pointer, while both facet lists are always wrapped. Every property asks
 * the library again and creates a new wrapper that releases its own pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptedDrugResultDto : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDto_getActiveFacets(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDto_getAdaptedPacks(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDto_getAdaptedProducts(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDto_getAdaptedUcds(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedDrugResultDto_getAvailableFacets(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedDrugResultDto_release(System.IntPtr list);

        internal AdaptedDrugResultDto(System.IntPtr pointer) : base(pointer) {}

        ~AdaptedDrugResultDto()
        {
            // Runs only when Dispose has not already cleared the handle.
            if (_pointer != System.IntPtr.Zero)
            {
                AdaptedDrugResultDto_release(_pointer);
            }
        }

        public void Dispose()
        {
            AdaptedDrugResultDto_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public ActiveFacetDtoList ActiveFacets
        {
            // A list wrapper is returned here without any zero test.
            get { return new ActiveFacetDtoList(AdaptedDrugResultDto_getActiveFacets(_pointer)); }
        }
        public AdaptedPackPagedResultDto AdaptedPacks
        {
            get 
            {
                // Null here means the result carries no pack page.
                System.IntPtr p = AdaptedDrugResultDto_getAdaptedPacks(_pointer);
                return (p == System.IntPtr.Zero) ? null : new AdaptedPackPagedResultDto(p);
            }
        }
        public AdaptedProductPagedResultDto AdaptedProducts
        {
            get 
            {
                // Null here means the result carries no product page.
                System.IntPtr p = AdaptedDrugResultDto_getAdaptedProducts(_pointer);
                return (p == System.IntPtr.Zero) ? null : new AdaptedProductPagedResultDto(p);
            }
        }
        public AdaptedUcdPagedResultDto AdaptedUcds
        {
            get 
            {
                // Null here means the result carries no Ucd page.
                System.IntPtr p = AdaptedDrugResultDto_getAdaptedUcds(_pointer);
                return (p == System.IntPtr.Zero) ? null : new AdaptedUcdPagedResultDto(p);
            }
        }
        public AvailableFacetDtoList AvailableFacets
        {
            // Always wrapped, the same way as ActiveFacets.
            get { return new AvailableFacetDtoList(AdaptedDrugResultDto_getAvailableFacets(_pointer)); }
        }
    }
}
