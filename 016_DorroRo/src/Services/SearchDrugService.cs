/*
 * Forwards drug-search requests to exported dorroro.dll functions, passing the native API handle
 * held in vapi, which GetInstance must set before any other method is called. Until then vapi is
 * IntPtr.Zero, and that is what the native functions receive. Each public method copies its
 * enumerable arguments into arrays and passes each array with its length. Object results have
 * their returned pointer wrapped in a domain object. String results have the text copied and the
 * native buffer freed with ProductLine.String_release. A zero pointer from native code becomes
 * null for object results and an empty string for string results.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;
using System.Collections.Generic;

namespace DorroRo.Services
{
    public class SearchDrugService : AbstractDalverexService<SearchDrugService>
    {
        /// <summary>
        /// Native API handle shared by every call in this class; it defaults to IntPtr.Zero until
        /// GetInstance assigns it.
        /// </summary>
        IntPtr vapi;

        /// <summary>
        /// Returns this same object rather than a new one, so a second call rebinds the existing
        /// service to a different handle for all later calls.
        /// </summary>
        internal override SearchDrugService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_facetToJson")]
        private static extern IntPtr SearchDrugService_facetToJson(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)] string facetName,
            [MarshalAs(UnmanagedType.LPStr)] string facetValue
        );

        public string FacetToJson(string facetName, string facetValue)
        {
            string returnValue;
            // Both strings are marshaled as null-terminated ANSI copies that exist only for the
            // duration of the native call.
            IntPtr returnPtr = SearchDrugService_facetToJson(this.vapi, facetName, facetValue);

            if(returnPtr != IntPtr.Zero)
            {
                // The text is copied into a managed string before the buffer is freed, because the
                // native memory cannot be read once String_release has run.
                returnValue = Marshal.PtrToStringAnsi(returnPtr);
                ProductLine.String_release(returnPtr);
            }
            else
            {
                // A zero pointer becomes an empty string, so callers cannot tell a missing result
                // from an empty JSON text by the returned value.
                returnValue = "";
            }
            
            return returnValue;    
            
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_filterDrugs")]
        private static extern IntPtr SearchDrugService_filterDrugs(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr), In] string[] drugUris,
            int ndrugUris,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr), In] string[] activeFacets,
            int nactiveFacets
        );

        public FilteredDrugResultDto FilterDrugs(IEnumerable<string> drugUris, IEnumerable<string> activeFacets)
        {
            IntPtr returnValue;
            // Copying each enumerable into an array gives the marshaler a contiguous block and an
            // exact count. For example, two URIs and no facets send a two-element array with 2 and
            // an empty array with 0. A null enumerable makes the List constructor throw
            // ArgumentNullException before any native call is made.
            string[] drugUrisArray = new List<string>(drugUris).ToArray();
            string[] activeFacetsArray = new List<string>(activeFacets).ToArray();

            returnValue = SearchDrugService_filterDrugs(this.vapi, drugUrisArray, drugUrisArray.Length, activeFacetsArray, activeFacetsArray.Length);
            // A zero handle means the native side produced no result, and the caller gets null;
            // otherwise the FilteredDrugResultDto takes the handle.
            if(returnValue != (IntPtr)0)
            {
                return new FilteredDrugResultDto(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_search")]
        private static extern IntPtr SearchDrugService_search(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)] string name,
            [In] SearchEntityType[] searchEntityTypes,
            int nsearchEntityTypes
        );

        public SearchResultDTOList Search(string name, IEnumerable<SearchEntityType> searchEntityTypes)
        {
            IntPtr returnValue;
            // The enum values cross as their underlying integers, alongside the array length as
            // the count.
            SearchEntityType[] searchEntityTypesArray = new List<SearchEntityType>(searchEntityTypes).ToArray();

            returnValue = SearchDrugService_search(this.vapi, name, searchEntityTypesArray, searchEntityTypesArray.Length);
            if(returnValue != (IntPtr)0)
            {
                // The non-zero handle is handed to SearchResultDTOList, whose base then reads
                // items and count through the native list functions.
                return new SearchResultDTOList(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_searchAdaptedDrugsByCommonNameGroup")]
        private static extern IntPtr SearchDrugService_searchAdaptedDrugsByCommonNameGroup(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)] string patient,
            [MarshalAs(UnmanagedType.LPStr)] string prescriptionLine,
            DrugType outputDrugType,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr), In] string[] activeFacets,
            int nactiveFacets,
            int pageNumber,
            int pageSize
        );

        public AdaptedDrugResultDto SearchAdaptedDrugsByCommonNameGroup(string patient, string prescriptionLine, DrugType outputDrugType, IEnumerable<string> activeFacets, int pageNumber, int pageSize)
        {
            IntPtr returnValue;
            string[] activeFacetsArray = new List<string>(activeFacets).ToArray();

            // pageNumber and pageSize are forwarded unchanged, so their numbering base and allowed
            // range are whatever the native function accepts.
            returnValue = SearchDrugService_searchAdaptedDrugsByCommonNameGroup(this.vapi, patient, prescriptionLine, outputDrugType, activeFacetsArray, activeFacetsArray.Length, pageNumber, pageSize);
            if(returnValue != (IntPtr)0)
            {
                return new AdaptedDrugResultDto(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_searchDrugByIds")]
        private static extern IntPtr SearchDrugService_searchDrugByIds(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4), In] int[] ids,
            int nids,
            DrugType drugType,
            [In] DrugType[] aggregates,
            int naggregates
        );

        public SearchResultDrugs SearchDrugByIds(IEnumerable<int> ids, DrugType drugType, IEnumerable<DrugType> aggregates)
        {
            IntPtr returnValue;
            // Each id is marshaled as a 32-bit integer (I4), and idsArray.Length tells the native
            // side how many to read. For example, ids {5, 9} send a two-element block with count
            // 2.
            int[] idsArray = new List<int>(ids).ToArray();
            DrugType[] aggregatesArray = new List<DrugType>(aggregates).ToArray();

            returnValue = SearchDrugService_searchDrugByIds(this.vapi, idsArray, idsArray.Length, drugType, aggregatesArray, aggregatesArray.Length);
            if(returnValue != (IntPtr)0)
            {
                // The resulting record exposes its lists through native getters on demand, so
                // nothing beyond the handle is read at this point.
                return new SearchResultDrugs(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_searchDrugWithAggregate")]
        private static extern IntPtr SearchDrugService_searchDrugWithAggregate(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)] string name,
            DrugType drugType,
            [In] ProductType[] types,
            int ntypes,
            [In] MarketStatus[] marketStatuses,
            int nmarketStatuses,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4), In] DrugType[] aggregates,
            int naggregates
        );

        public SearchResultDrugs SearchDrugWithAggregate(string name, DrugType drugType, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses, IEnumerable<DrugType> aggregates)
        {
            IntPtr returnValue;
            ProductType[] typesArray = new List<ProductType>(types).ToArray();
            MarketStatus[] marketStatusesArray = new List<MarketStatus>(marketStatuses).ToArray();
            // The aggregates array is declared as an I4 array for the native call, so each
            // DrugType is sent as its 32-bit integer value.
            DrugType[] aggregatesArray = new List<DrugType>(aggregates).ToArray();

            returnValue = SearchDrugService_searchDrugWithAggregate(this.vapi, name, drugType, typesArray, typesArray.Length, marketStatusesArray, marketStatusesArray.Length, aggregatesArray, aggregatesArray.Length);
            if(returnValue != (IntPtr)0)
            {
                return new SearchResultDrugs(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_searchDrugs")]
        private static extern IntPtr SearchDrugService_searchDrugs(IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)] string name,
            [In] DrugType[] searchedDrugs,
            int nsearchedDrugs,
            [In] ProductType[] productTypes,
            int nproductTypes,
            [In] MarketStatus[] marketStatuses,
            int nmarketStatuses
        );

        public SearchResultDrugs SearchDrugs(string name, IEnumerable<DrugType> searchedDrugs, IEnumerable<ProductType> productTypes, IEnumerable<MarketStatus> marketStatuses)
        {
            IntPtr returnValue;
            DrugType[] searchedDrugsArray = new List<DrugType>(searchedDrugs).ToArray();
            ProductType[] productTypesArray = new List<ProductType>(productTypes).ToArray();
            MarketStatus[] marketStatusesArray = new List<MarketStatus>(marketStatuses).ToArray();

            // Three independent filter arrays are passed, each followed by its own count; an empty
            // enumerable sends a zero-length array and a count of 0.
            returnValue = SearchDrugService_searchDrugs(this.vapi, name, searchedDrugsArray, searchedDrugsArray.Length, productTypesArray, productTypesArray.Length, marketStatusesArray, marketStatusesArray.Length);
            if(returnValue != (IntPtr)0)
            {
                return new SearchResultDrugs(returnValue);
            }

            return null;
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_toActiveExcipientFacetJson")]
        private static extern IntPtr SearchDrugService_toActiveExcipientFacetJson(IntPtr vapi,
            FacetType facetType,
            int moleculeId
        );

        public string ToActiveExcipientFacetJson(FacetType facetType, int moleculeId)
        {
            string returnValue;
            IntPtr returnPtr = SearchDrugService_toActiveExcipientFacetJson(this.vapi, facetType, moleculeId);

            if(returnPtr != IntPtr.Zero)
            {
                returnValue = Marshal.PtrToStringAnsi(returnPtr);
                // The buffer is released only after its text has been copied, following the same
                // order as FacetToJson.
                ProductLine.String_release(returnPtr);
            }
            else
            {
                returnValue = "";
            }
            
            return returnValue;    
            
        }


        [DllImport("dorroro.dll", EntryPoint = "SearchDrugService_toDrugUri")]
        private static extern IntPtr SearchDrugService_toDrugUri(IntPtr vapi,
            DrugType drugType,
            int drugId
        );

        public string ToDrugUri(DrugType drugType, int drugId)
        {
            string returnValue;
            // The URI string is built by the native side from the drug type and id. A zero pointer
            // comes back as an empty string rather than null.
            IntPtr returnPtr = SearchDrugService_toDrugUri(this.vapi, drugType, drugId);

            if(returnPtr != IntPtr.Zero)
            {
                returnValue = Marshal.PtrToStringAnsi(returnPtr);
                // Frees the native URI buffer once its contents are held in returnValue.
                ProductLine.String_release(returnPtr);
            }
            else
            {
                returnValue = "";
            }
            
            return returnValue;    
            
        }

    }
}
