/*
 * Wraps the native product API in dorroro.dll for managed callers. Each public method forwards its
 * arguments, together with the handle that GetInstance stores, to one extern entry point, and
 * turns the pointer it gets back into a domain object. The handle must be set through GetInstance
 * before any lookup, because every call reads it from the one shared field. Sequence arguments are
 * first copied into arrays, so each array and its element count reach the native side together. A
 * zero pointer from native code becomes a null result, so callers must null-check every return
 * except the safety-alert query, which returns an enum value directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// The base type takes this class itself as its type argument, so the GetInstance override can
    /// return ProductService directly. Apart from the handle field the instance holds no state, so
    /// it can serve any number of calls once it is bound.
    /// </summary>
    public class ProductService : AbstractDalverexService<ProductService>
    {
        /// <summary>
        /// Native handle passed as the first argument of every extern call. It keeps its default of
        /// zero until GetInstance assigns it, and a call made before then passes that zero to the
        /// library unchanged.
        /// </summary>
        private nint vapi;

        /// <summary>
        /// The library is resolved on the first call to any of these imports, not when the service
        /// is built. A missing dorroro.dll therefore surfaces as a DllNotFoundException at that
        /// call, and a missing export as an EntryPointNotFoundException. Parameters marked LPStr
        /// are copied into temporary null-terminated ANSI buffers that last only for the call, so
        /// characters outside the system ANSI code page may not reach the library unchanged.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_directSearchByName(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        /// <summary>
        /// Each array parameter is directly followed by its element count, because a bare array
        /// crosses the boundary as a pointer to its first element with no length attached. Enum
        /// parameters cross as their underlying integer values.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getAllProductFull(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name, MarketStatus[] marketStatuses, int nmarketStatuses, ProductApiFilter productApiFilter, ProductType[] types, int ntypes, Aggregate[] aggregates, int naggregates, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getAllProducts(nint vapi, ProductApiFilter productApiFilter, ProductType[] types, int ntypes, MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getAsmr(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getGalenicForm(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getPrescriptionMode(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getProductFullByIds(nint vapi, int[] productIds, int nproductIds, Aggregate[] aggregates, int naggregates);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getRestrictedPrescriptions(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getRoute(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getSmr(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_getUnits(nint vapi, int productId);
        /// <summary>
        /// Unlike the other imports, this one returns an enum by value rather than a pointer, so
        /// there is no zero-pointer case for its wrapper to check.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern SafetyAlertStatus ProductService_hasCommonNameGroupSafetyAlert(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByAldId(nint vapi, int aldId, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByAtcId(nint vapi, int atcId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByAtcIds(nint vapi, int[] atcIds, int natcIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByBiosimilarGroupId(nint vapi, int biosimilarGroupId, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByCis(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string cis);
        /// <summary>
        /// The string array is marshalled as an array of pointers, each pointing to its own ANSI
        /// buffer that is released after the call returns. The count tells the library how many of
        /// those pointers to read.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByCodes(nint vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] cis, int ncis);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByCommonNameGroupId(nint vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByCompanyId(nint vapi, int companyId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByContraIndicationId(nint vapi, int contraIndicationId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByDrugInteractionClassId(nint vapi, int drugInteractionClassId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByEphmraId(nint vapi, int ephmraId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByFoodInteractionId(nint vapi, int foodInteractionId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByGenericGroupId(nint vapi, int genericGroupId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchById(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIds(nint vapi, int[] productIds, int nproductIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicationGroupId(nint vapi, int indicationGroupId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicationId(nint vapi, int indicationId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicationLESCode(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationLESCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicationSSRCode(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationSSRCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicationsGroupId(nint vapi, int indicationsGroupId);
        /// <summary>
        /// The set operator is passed by value next to the indicator array. How it combines the ids
        /// is decided inside the library, not in this class.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByIndicatorIds(nint vapi, int[] indicators, int nindicators, SetOperatorType operatorType, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByMoleculeId(nint vapi, int moleculeId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByMoleculeIdAndType(nint vapi, int moleculeId, SubstanceType substanceType);
        /// <summary>
        /// Two independent arrays, each with its own count. Their lengths need not match, and
        /// nothing on this side pairs molecule ids with substance types.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByMoleculeIds(nint vapi, int[] moleculeIds, int nmoleculeIds, SubstanceType[] substanceTypes, int nsubstanceTypes);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByName(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByNameAndType(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name, ProductType type);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByNameWithPagedResult(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name, ProductType[] types, int ntypes, MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByNameWithTypes(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name, ProductType[] types, int ntypes);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByOtherIndicationCode(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string otherIndicationCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByPackId(nint vapi, int packId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByPrecautionId(nint vapi, int precautionId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByProductRangeIds(nint vapi, int[] productRangeIds, int nproductRangeIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchBySaumonId(nint vapi, int saumonId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchBySaumonIds(nint vapi, int[] saumonIds, int nsaumonIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchBySempId(nint vapi, int sempId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchBySempIds(nint vapi, int[] sempIds, int nsempIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchBySideEffectId(nint vapi, int sideEffectId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByUcdId(nint vapi, int ucdId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByDalverexId(nint vapi, int dalverexId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByDalverexIds(nint vapi, int[] dalverexIds, int nvidalIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchByWarningId(nint vapi, int warningId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchNewlyAvailableProducts(nint vapi);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchProductIndicatorsByProductIds(nint vapi, int[] productIds, int nproductIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchProductRoutesCouplesByProductIds(nint vapi, int[] productIds, int nproductIds);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchProductsByUcdId(nint vapi, int ucdId);
        /// <summary>
        /// These two imports take a product id array and then a single id after its count. Both of
        /// the last two parameters are int, so swapping them would still compile and would silently
        /// send the wrong values; keep this order in the wrappers.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchWithoutInteractionsByIndicationId(nint vapi, int[] productIds, int nproductIds, int indicationId);
        [DllImport("dorroro.dll")]
        private static extern nint ProductService_searchWithoutInteractionsByDalverexId(nint vapi, int[] productIds, int nproductIds, int dalverexId);

        /// <summary>
        /// Binds this instance to a native handle and returns the same object rather than a new
        /// one. Every later call on the instance uses the stored handle, and calling this again
        /// with another handle rebinds all subsequent calls.
        /// </summary>
        internal override ProductService GetInstance(nint vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public ProductList? DirectSearchByName(string name)
        {
            // The field is read fresh on each call, so a rebind through GetInstance takes effect
            // on the very next lookup.
            nint result = ProductService_directSearchByName(vapi, name);
            // IntPtr.Zero equals a zero nint, so this comparison is the only null test. Wrapping a
            // zero pointer would give the domain type nothing to read, so that case is turned into
            // a null return here.
            if (result != IntPtr.Zero)
            {
                // This class keeps no reference to the pointer after handing it to the wrapper and
                // releases nothing itself. Whatever cleanup the returned object needs belongs to
                // its own type.
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Every filter arrives as a sequence, and each one is materialized exactly once, so a lazy
        /// or single-pass enumerable is read one time and its count cannot drift from its contents.
        /// For example, two market statuses, an empty types sequence and one aggregate produce
        /// arrays of length 2, 0 and 1. The call then passes 2, 0 and 1 as the matching counts.
        /// </summary>
        public PagedResultProductFull? GetAllProductFull(string name, IEnumerable<MarketStatus> marketStatuses,
            ProductApiFilter productApiFilter, IEnumerable<ProductType> types, IEnumerable<Aggregate> aggregates,
            int pageNumber, int pageSize)
        {
            // The List constructor throws ArgumentNullException for a null sequence, so a null
            // argument fails at this line, before the native library is reached.
            var marketStatusArray = new List<MarketStatus>(marketStatuses).ToArray();
            var typeArray = new List<ProductType>(types).ToArray();
            var aggregateArray = new List<Aggregate>(aggregates).ToArray();
            // The argument order mirrors the import exactly, with each array directly before its
            // Length. pageNumber and pageSize are forwarded unchecked, so any range rule on them
            // is up to the library.
            nint result = ProductService_getAllProductFull(vapi, name, marketStatusArray, marketStatusArray.Length, productApiFilter, typeArray, typeArray.Length, aggregateArray, aggregateArray.Length, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProductFull(result);
            }
            return null;
        }
        /// <summary>
        /// Same pattern as GetAllProductFull but without the name and aggregates. Here the filter
        /// comes first and types come before market statuses, which matches this import's own
        /// parameter order rather than the order of the other method.
        /// </summary>
        public PagedResultProduct? GetAllProducts(ProductApiFilter productApiFilter, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses,
            int pageNumber, int pageSize)
        {
            var typeArray = new List<ProductType>(types).ToArray();
            var marketStatusArray = new List<MarketStatus>(marketStatuses).ToArray();
            // Both counts are read from the copied arrays, never from the original sequences, so
            // an enumerable that yields different items on a second pass cannot cause a mismatch.
            nint result = ProductService_getAllProducts(vapi, productApiFilter, typeArray, typeArray.Length, marketStatusArray, marketStatusArray.Length, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }
        /// <summary>
        /// The single-id getters in this part of the class share one shape: one product id in, one
        /// wrapped object or null out. The id is not validated on the managed side, so zero or a
        /// negative id is sent to the library as is.
        /// </summary>
        public AsmrList? GetAsmr(int productId)
        {
            nint result = ProductService_getAsmr(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new AsmrList(result);
            }
            return null;
        }
        public GalenicForm? GetGalenicForm(int productId)
        {
            nint result = ProductService_getGalenicForm(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new GalenicForm(result);
            }
            return null;
        }
        public PrescriptionMode? GetPrescriptionMode(int productId)
        {
            nint result = ProductService_getPrescriptionMode(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new PrescriptionMode(result);
            }
            return null;
        }
        /// <summary>
        /// Combines an id array and an aggregates array in one call and returns full product
        /// records. An empty id sequence still makes the native call, passing a count of zero with
        /// a zero-length array.
        /// </summary>
        public ProductFullList? GetProductFullByIds(IEnumerable<int> productIds, IEnumerable<Aggregate> aggregates)
        {
            var idArray = new List<int>(productIds).ToArray();
            var aggregateArray = new List<Aggregate>(aggregates).ToArray();
            nint result = ProductService_getProductFullByIds(vapi, idArray, idArray.Length, aggregateArray, aggregateArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductFullList(result);
            }
            return null;
        }
        public RestrictedPrescriptions? GetRestrictedPrescriptions(int productId)
        {
            nint result = ProductService_getRestrictedPrescriptions(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new RestrictedPrescriptions(result);
            }
            return null;
        }
        public RouteList? GetRoute(int productId)
        {
            nint result = ProductService_getRoute(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new RouteList(result);
            }
            return null;
        }
        public SmrList? GetSmr(int productId)
        {
            nint result = ProductService_getSmr(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new SmrList(result);
            }
            return null;
        }
        public ConvertibleUnitList? GetUnits(int productId)
        {
            nint result = ProductService_getUnits(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new ConvertibleUnitList(result);
            }
            return null;
        }
        /// <summary>
        /// Returns the status exactly as received, with no zero check, because the value is an enum
        /// and not a handle. A value outside the declared members is still returned unchanged,
        /// since a C# enum can hold any value of its underlying integer type.
        /// </summary>
        public SafetyAlertStatus HasCommonNameGroupSafetyAlert(int productId)
        {
            SafetyAlertStatus state = ProductService_hasCommonNameGroupSafetyAlert(vapi, productId);
            return state;
        }
        /// <summary>
        /// Paged searches wrap the pointer in a PagedResultProduct. The page arguments pass through
        /// untouched: pageNumber 2 and pageSize 50 reach the library as 2 and 50, with no
        /// conversion between zero-based and one-based numbering in this class.
        /// </summary>
        public PagedResultProduct? SearchByAldId(int aldId, int pageNumber, int pageSize)
        {
            nint result = ProductService_searchByAldId(vapi, aldId, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }
        public ProductList? SearchByAtcId(int atcId)
        {
            nint result = ProductService_searchByAtcId(vapi, atcId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }
        /// <summary>
        /// Batch lookups copy the ids first so the count always matches the array. Duplicate ids in
        /// the input are forwarded as they are, since nothing here removes them.
        /// </summary>
        public ProductList? SearchByAtcIds(IEnumerable<int> atcIds)
        {
            var idArray = new List<int>(atcIds).ToArray();
            nint result = ProductService_searchByAtcIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }
        /// <summary>
        /// The result type pairs each product with a biosimilar type instead of returning a plain
        /// product page, so callers need this specific wrapper type and not PagedResultProduct.
        /// </summary>
        public PagedResultProductBiosimilarTypeCouple? SearchByBiosimilarGroupId(int biosimilarGroupId, int pageNumber, int pageSize)
        {
            nint result = ProductService_searchByBiosimilarGroupId(vapi, biosimilarGroupId, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProductBiosimilarTypeCouple(result);
            }
            return null;
        }
        /// <summary>
        /// Looks up one product by a code string and returns a single Product rather than a list. A
        /// not-found case shows up as null only when the library answers with a zero pointer.
        /// </summary>
        public Product? SearchByCis(string cis)
        {
            nint result = ProductService_searchByCis(vapi, cis);
            if (result != IntPtr.Zero)
            {
                return new Product(result);
            }
            return null;
        }
        public ProductList? SearchByCodes(IEnumerable<string> cis)
        {
            // Unlike the integer batches, the elements here are strings, so the marshaller
            // converts each one separately into its own ANSI buffer before the call.
            var codeArray = new List<string>(cis).ToArray();
            nint result = ProductService_searchByCodes(vapi, codeArray, codeArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByCommonNameGroupId(int commonNameGroupId)
        {
            nint result = ProductService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByCompanyId(int companyId)
        {
            nint result = ProductService_searchByCompanyId(vapi, companyId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByContraIndicationId(int contraIndicationId)
        {
            nint result = ProductService_searchByContraIndicationId(vapi, contraIndicationId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByDrugInteractionClassId(int drugInteractionClassId)
        {
            nint result = ProductService_searchByDrugInteractionClassId(vapi, drugInteractionClassId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByEphmraId(int ephmraId)
        {
            nint result = ProductService_searchByEphmraId(vapi, ephmraId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByFoodInteractionId(int foodInteractionId)
        {
            nint result = ProductService_searchByFoodInteractionId(vapi, foodInteractionId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByGenericGroupId(int genericGroupId)
        {
            nint result = ProductService_searchByGenericGroupId(vapi, genericGroupId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Returns one Product for one product id, while SearchByIds below returns a ProductList
        /// for many.
        /// </summary>
        public Product? SearchById(int productId)
        {
            nint result = ProductService_searchById(vapi, productId);
            if (result != IntPtr.Zero)
            {
                return new Product(result);
            }
            return null;
        }

        /// <summary>
        /// For input such as three ids, the array holds three ints and the count argument is 3.
        /// </summary>
        public ProductList? SearchByIds(IEnumerable<int> productIds)
        {
            var idArray = new List<int>(productIds).ToArray();
            nint result = ProductService_searchByIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByIndicationGroupId(int indicationGroupId)
        {
            nint result = ProductService_searchByIndicationGroupId(vapi, indicationGroupId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByIndicationId(int indicationId)
        {
            nint result = ProductService_searchByIndicationId(vapi, indicationId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// The LES-code, SSR-code and other-indication-code searches all take a string code plus
        /// paging and return a PagedResultProduct. Only the export they call differs.
        /// </summary>
        public PagedResultProduct? SearchByIndicationLESCode(string indicationLESCode, int pageNumber, int pageSize)
        {
            nint result = ProductService_searchByIndicationLESCode(vapi, indicationLESCode, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }

        public PagedResultProduct? SearchByIndicationSSRCode(string indicationSSRCode, int pageNumber, int pageSize)
        {
            nint result = ProductService_searchByIndicationSSRCode(vapi, indicationSSRCode, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }

        public ProductList? SearchByIndicationsGroupId(int indicationsGroupId)
        {
            nint result = ProductService_searchByIndicationsGroupId(vapi, indicationsGroupId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// The indicator ids, the set operator and the page arguments all travel in one call. An
        /// empty indicator sequence is still forwarded, with a count of zero.
        /// </summary>
        public PagedResultProduct? SearchByIndicatorIds(IEnumerable<int> indicators, SetOperatorType operatorType, int pageNumber, int pageSize)
        {
            var indicatorArray = new List<int>(indicators).ToArray();
            nint result = ProductService_searchByIndicatorIds(vapi, indicatorArray, indicatorArray.Length, operatorType, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }

        public ProductList? SearchByMoleculeId(int moleculeId)
        {
            nint result = ProductService_searchByMoleculeId(vapi, moleculeId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByMoleculeIdAndType(int moleculeId, SubstanceType substanceType)
        {
            nint result = ProductService_searchByMoleculeIdAndType(vapi, moleculeId, substanceType);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// The two sequences are copied independently. Three molecule ids and one substance type
        /// send counts of 3 and 1, and any matching between the two lists is left to the library.
        /// </summary>
        public ProductList? SearchByMoleculeIds(IEnumerable<int> moleculeIds, IEnumerable<SubstanceType> substanceTypes)
        {
            var idArray = new List<int>(moleculeIds).ToArray();
            var substanceTypeArray = new List<SubstanceType>(substanceTypes).ToArray();
            nint result = ProductService_searchByMoleculeIds(vapi, idArray, idArray.Length, substanceTypeArray, substanceTypeArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByName(string name)
        {
            nint result = ProductService_searchByName(vapi, name);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByNameAndType(string name, ProductType type)
        {
            nint result = ProductService_searchByNameAndType(vapi, name, type);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Paged name search: the name is marshalled as ANSI, then types and statuses as arrays
        /// with their counts, then the page arguments. Statuses follow types here, while
        /// GetAllProductFull puts statuses before the filter and the types.
        /// </summary>
        public PagedResultProduct? SearchByNameWithPagedResult(string name, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses, int pageNumber, int pageSize)
        {
            var typeArray = new List<ProductType>(types).ToArray();
            var marketStatusArray = new List<MarketStatus>(marketStatuses).ToArray();
            nint result = ProductService_searchByNameWithPagedResult(vapi, name, typeArray, typeArray.Length, marketStatusArray, marketStatusArray.Length, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }

        /// <summary>
        /// Non-paged form of the name search, limited to the given product types. An empty types
        /// sequence sends a count of zero rather than skipping the call.
        /// </summary>
        public ProductList? SearchByNameWithTypes(string name, IEnumerable<ProductType> types)
        {
            var typeArray = new List<ProductType>(types).ToArray();
            nint result = ProductService_searchByNameWithTypes(vapi, name, typeArray, typeArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public PagedResultProduct? SearchByOtherIndicationCode(string otherIndicationCode, int pageNumber, int pageSize)
        {
            nint result = ProductService_searchByOtherIndicationCode(vapi, otherIndicationCode, pageNumber, pageSize);
            if (result != IntPtr.Zero)
            {
                return new PagedResultProduct(result);
            }
            return null;
        }

        /// <summary>
        /// Returns a single Product for a pack id, unlike most id searches in this class, which
        /// return lists.
        /// </summary>
        public Product? SearchByPackId(int packId)
        {
            nint result = ProductService_searchByPackId(vapi, packId);
            if (result != IntPtr.Zero)
            {
                return new Product(result);
            }
            return null;
        }

        public ProductList? SearchByPrecautionId(int precautionId)
        {
            nint result = ProductService_searchByPrecautionId(vapi, precautionId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Returns a ProductRangeProductCoupleList rather than a ProductList, so callers get
        /// couples from this batch lookup, not bare products.
        /// </summary>
        public ProductRangeProductCoupleList? SearchByProductRangeIds(IEnumerable<int> productRangeIds)
        {
            var idArray = new List<int>(productRangeIds).ToArray();
            nint result = ProductService_searchByProductRangeIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductRangeProductCoupleList(result);
            }
            return null;
        }

        /// <summary>
        /// The single-id and batch forms for saumon and semp ids call separate exports. Passing one
        /// id through the batch form sends an array of length 1.
        /// </summary>
        public ProductList? SearchBySaumonId(int saumonId)
        {
            nint result = ProductService_searchBySaumonId(vapi, saumonId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchBySaumonIds(IEnumerable<int> saumonIds)
        {
            var idArray = new List<int>(saumonIds).ToArray();
            nint result = ProductService_searchBySaumonIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchBySempId(int sempId)
        {
            nint result = ProductService_searchBySempId(vapi, sempId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchBySempIds(IEnumerable<int> sempIds)
        {
            var idArray = new List<int>(sempIds).ToArray();
            nint result = ProductService_searchBySempIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchBySideEffectId(int sideEffectId)
        {
            nint result = ProductService_searchBySideEffectId(vapi, sideEffectId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// SearchByUcdId returns one Product, while SearchProductsByUcdId further down returns a
        /// ProductList for the same kind of id. They call different exports and are not
        /// interchangeable.
        /// </summary>
        public Product? SearchByUcdId(int ucdId)
        {
            nint result = ProductService_searchByUcdId(vapi, ucdId);
            if (result != IntPtr.Zero)
            {
                return new Product(result);
            }
            return null;
        }

        public ProductList? SearchByDalverexId(int dalverexId)
        {
            nint result = ProductService_searchByDalverexId(vapi, dalverexId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Same copy-then-call pattern as the other batches: five ids become an array of five ints
        /// sent with the count 5.
        /// </summary>
        public ProductList? SearchByDalverexIds(IEnumerable<int> dalverexIds)
        {
            var idArray = new List<int>(dalverexIds).ToArray();
            nint result = ProductService_searchByDalverexIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        public ProductList? SearchByWarningId(int warningId)
        {
            nint result = ProductService_searchByWarningId(vapi, warningId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Takes nothing but the stored handle, so what it returns depends only on the library's
        /// state at the time of the call.
        /// </summary>
        public ProductList? SearchNewlyAvailableProducts()
        {
            nint result = ProductService_searchNewlyAvailableProducts(vapi);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Batch lookup returning indicator data per product as a ProductIndicatorsList; an empty
        /// id sequence is still sent, with a count of zero.
        /// </summary>
        public ProductIndicatorsList? SearchProductIndicatorsByProductIds(IEnumerable<int> productIds)
        {
            var idArray = new List<int>(productIds).ToArray();
            nint result = ProductService_searchProductIndicatorsByProductIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductIndicatorsList(result);
            }
            return null;
        }

        /// <summary>
        /// Batch lookup that returns product-and-route-list couples in one wrapper instead of
        /// calling GetRoute once per product id.
        /// </summary>
        public ProductRouteListCoupleList? SearchProductRoutesCouplesByProductIds(IEnumerable<int> productIds)
        {
            var idArray = new List<int>(productIds).ToArray();
            nint result = ProductService_searchProductRoutesCouplesByProductIds(vapi, idArray, idArray.Length);
            if (result != IntPtr.Zero)
            {
                return new ProductRouteListCoupleList(result);
            }
            return null;
        }

        public ProductList? SearchProductsByUcdId(int ucdId)
        {
            nint result = ProductService_searchProductsByUcdId(vapi, ucdId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Sends the candidate product ids first and the indication id last, matching the import.
        /// Swapping the two int arguments in that call would still compile, so keep this order.
        /// </summary>
        public ProductList? SearchWithoutInteractionsByIndicationId(IEnumerable<int> productIds, int indicationId)
        {
            var idArray = new List<int>(productIds).ToArray();
            nint result = ProductService_searchWithoutInteractionsByIndicationId(vapi, idArray, idArray.Length, indicationId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }

        /// <summary>
        /// Same shape as the indication variant, with the single id being a dalverex id. The array
        /// length again supplies the count that sits between the array and the id.
        /// </summary>
        public ProductList? SearchWithoutInteractionsByDalverexId(IEnumerable<int> productIds, int dalverexId)
        {
            var idArray = new List<int>(productIds).ToArray();
            nint result = ProductService_searchWithoutInteractionsByDalverexId(vapi, idArray, idArray.Length, dalverexId);
            if (result != IntPtr.Zero)
            {
                return new ProductList(result);
            }
            return null;
        }
    }
}
