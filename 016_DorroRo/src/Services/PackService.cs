/*
 * Turns caller arguments into the flat shapes the native library expects and turns native handles
 * back into domain wrappers. GetInstance must run before any query, because it stores the API
 * handle that each call passes first; until then that handle is IntPtr.Zero. Sequences become
 * arrays sent with their lengths, strings go as ANSI C strings, and a zero handle from the library
 * becomes a null return. The two refund-rate queries are the exceptions: they hand back the native
 * RefundRate directly, with no null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;
namespace DorroRo.Services
{
    /// <summary>
    /// Wraps the native pack search API; every public method forwards to one exported function of
    /// dorroro.dll, passing the handle held in vapi as the first argument.
    /// </summary>
    public class PackService : AbstractDalverexService<PackService>
    {
        /// <summary>
        /// Set only in GetInstance and stays IntPtr.Zero until then; nothing in this class releases
        /// it.
        /// </summary>
        private IntPtr vapi;
        /// <summary>
        /// Each count parameter carries the length of the array before it, because the native side
        /// receives only a pointer to the elements; a count that differs from its array's length
        /// misstates the array to the library.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_getAllPackages")]
        private static extern IntPtr PackService_getAllPackages(
            IntPtr vapi, PackApiFilter packApiFilter, ProductType[] types, int ntypes, MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_getPackFullByIds")]
        private static extern IntPtr PackService_getPackFullByIds(
            IntPtr vapi, int[] packageIds, int npackageIds, Aggregate[] aggregates, int naggregates);
        /// <summary>
        /// Unlike the other entries, this returns a RefundRate itself instead of a handle, so no
        /// zero-pointer test applies to it.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_getRefundingRate")]
        private static extern RefundRate PackService_getRefundingRate(
            IntPtr vapi, int packId, int indicationId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_getReimbursementSchedule")]
        private static extern IntPtr PackService_getReimbursementSchedule(
            IntPtr vapi, int[] packIds, int npackIds, ReimbursementScheduleFilter reimbursementScheduleFilter);
        [DllImport("dorroro.dll", EntryPoint = "PackService_getUnits")]
        private static extern IntPtr PackService_getUnits(
            IntPtr vapi, int packId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByAldId")]
        private static extern IntPtr PackService_searchByAldId(
            IntPtr vapi, int aldId, int pageNumber, int pageSize);
        /// <summary>
        /// LPStr sends the code as a null-terminated string in the system ANSI code page, so
        /// characters outside that page are not passed through as typed.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByCip")]
        private static extern IntPtr PackService_searchByCip(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string cip);
        /// <summary>
        /// Each element is marshalled as its own ANSI string, and the array arrives as a pointer to
        /// those string pointers, with ncips telling the library how many to read.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByCodes")]
        private static extern IntPtr PackService_searchByCodes(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] cips, int ncips);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByCompanyId")]
        private static extern IntPtr PackService_searchByCompanyId(
            IntPtr vapi, int companyId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByCompanyIdAndType")]
        private static extern IntPtr PackService_searchByCompanyIdAndType(
            IntPtr vapi, int companyId, CompanyType type);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByEphmraId")]
        private static extern IntPtr PackService_searchByEphmraId(
            IntPtr vapi, int ephmraId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchById")]
        private static extern IntPtr PackService_searchById(
            IntPtr vapi, int packId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIds")]
        private static extern IntPtr PackService_searchByIds(
            IntPtr vapi, int[] packageIds, int npackageIds);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIndicationId")]
        private static extern IntPtr PackService_searchByIndicationId(
            IntPtr vapi, int indicationId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIndicationIds")]
        private static extern IntPtr PackService_searchByIndicationIds(
            IntPtr vapi, int[] indicationIds, int nindicationIds);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIndicationLESCode")]
        private static extern IntPtr PackService_searchByIndicationLESCode(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationLESCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIndicationSSRCode")]
        private static extern IntPtr PackService_searchByIndicationSSRCode(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationSSRCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByIndicatorIds")]
        private static extern IntPtr PackService_searchByIndicatorIds(
            IntPtr vapi, int[] indicators, int nindicators, SetOperatorType operatorType, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByLpprIds")]
        private static extern IntPtr PackService_searchByLpprIds(
            IntPtr vapi, int[] lpprIds, int nlpprIds, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByName")]
        private static extern IntPtr PackService_searchByName(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByNameTypesAndMarketStatuses")]
        private static extern IntPtr PackService_searchByNameTypesAndMarketStatuses(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name, ProductType[] types, int ntypes, MarketStatus[] marketStatuses, int nmarketStatuses);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByNameWithPagedResult")]
        private static extern IntPtr PackService_searchByNameWithPagedResult(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name, ProductType[] types, int ntypes, MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByOtherIndicationCode")]
        private static extern IntPtr PackService_searchByOtherIndicationCode(
            IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string otherIndicationCode, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByProductId")]
        private static extern IntPtr PackService_searchByProductId(
            IntPtr vapi, int productId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByProductIds")]
        private static extern IntPtr PackService_searchByProductIds(
            IntPtr vapi, int[] productIds, int nproductIds, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByProductRangeIds")]
        private static extern IntPtr PackService_searchByProductRangeIds(
            IntPtr vapi, int[] productRangeIds, int nproductRangeIds);
        /// <summary>
        /// searchPackCode travels with the code array in the same call and is passed straight
        /// through; this wrapper adds no per-code processing.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByTypedCodes")]
        private static extern IntPtr PackService_searchByTypedCodes(
            IntPtr vapi, SearchPackCode searchPackCode, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] codes, int ncodes);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchByUcdId")]
        private static extern IntPtr PackService_searchByUcdId(
            IntPtr vapi, int ucdId);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchNewlyAvailablePacks")]
        private static extern IntPtr PackService_searchNewlyAvailablePacks(
            IntPtr vapi);
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchPackIndicatorsByPackIds")]
        private static extern IntPtr PackService_searchPackIndicatorsByPackIds(
            IntPtr vapi, int[] packIds, int npackIds);
        /// <summary>
        /// Another by-value RefundRate return, mirroring PackService_getRefundingRate, including
        /// the absence of any null test on the result.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PackService_searchRefundingRateByIndicationId")]
        private static extern RefundRate PackService_searchRefundingRateByIndicationId(
            IntPtr vapi, int packId, int indicationId);
        /// <summary>
        /// Stores the handle and returns this same instance, so the service becomes usable only
        /// after this call; calling it again replaces the handle for every later query.
        /// </summary>
        internal override PackService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }
        /// <summary>
        /// Obtenir les conditionnements par le biais d'un filtre
        /// </summary>
        /// <param name="packApiFilter">[OBLIGATOIRE] - Filtre regroupant les différents critères de recherche</param>
        /// <param name="types">[OPTIONNEL] - Informations sur les types de produits (MEDICATION, PARAPHARMACY, GALENIC_MANAGED, MEDICAL_DEVICE, POWDER_MILK, MEDICAL_FOOD, GALENIC_STANDARD, MOLECULE)</param>
        /// <param name="marketStatuses">[OPTIONNEL] - Informations sur les statuts de marketing des conditionnements (CURRENT, *SUSPENDED*, *FORCED*)</param>
        /// <param name="pageNumber">[OPTIONNEL] - Num&eacute;ro de la page</param>
        /// <param name="pageSize">[OPTIONNEL] - Nombre d'&eacute;l&eacute;ments par page</param>
        /// <returns>Retourne une liste pagin&eacute;e de pack</returns>
        public PagedResultPack GetAllPackages(PackApiFilter packApiFilter, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses, int pageNumber, int pageSize)
        {
            // new List<T>(...) throws ArgumentNullException for a null sequence, so pass an empty
            // sequence instead of null. Two ProductType values become a two-element array and 2 as
            // its count; an empty sequence gives a zero-length array and 0.
            var ntypes = new List<ProductType>(types).ToArray();
            var nmarketStatuses = new List<MarketStatus>(marketStatuses).ToArray();
            // The filter object, both arrays with their lengths, and the paging values are all
            // sent in one native call; pageNumber and pageSize pass through unchecked.
            IntPtr pointer = PackService_getAllPackages(vapi, packApiFilter, ntypes, ntypes.Length, nmarketStatuses, nmarketStatuses.Length, pageNumber, pageSize);
            // A zero handle from the library is returned to the caller as null rather than as an
            // empty page, so callers must test for null.
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Obtenir une liste des conditionnements par leur identifiant
        /// </summary>
        /// <param name="packageIds">Liste des identifiants recherch&eacute;s</param>
        /// <param name="aggregates">Informations sur les conditionnements recherch&eacute;s (BASIC_INFORMATIONS, PRODUCT, PRODUCT_COMPANY, PRODUCT_COMPOSITION, LPPR, INDICATION, RISK, INTOLERANCE, POSOLOGY, SPECIAL_POPULATION, DRUG_INTERACTION)</param>
        /// <returns>Retourne une liste de conditionnents recherch&eacute;s</returns>
        public PackFullList GetPackFullByIds(IEnumerable<int> packageIds, IEnumerable<Aggregate> aggregates)
        {
            // Both sequences are materialized first, so a lazy sequence is enumerated exactly once
            // here, and a null one throws before any native call.
            var npackageIds = new List<int>(packageIds).ToArray();
            var naggregates = new List<Aggregate>(aggregates).ToArray();
            // Ids and aggregates travel as two separate arrays, each followed by its own length.
            IntPtr pointer = PackService_getPackFullByIds(vapi, npackageIds, npackageIds.Length, naggregates, naggregates.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackFullList(pointer);
            }
            return null;
        }
        /// <summary>
        /// No wrapping or null handling: whatever RefundRate value the native function produces is
        /// returned as is.
        /// </summary>
        public RefundRate GetRefundingRate(int packId, int indicationId)
        {
            return PackService_getRefundingRate(vapi, packId, indicationId);
        }
        public PackageReimbursementCoupleList GetReimbursementSchedule(IEnumerable<int> packIds, ReimbursementScheduleFilter reimbursementScheduleFilter)
        {
            // A null packIds throws in the List constructor before the library is reached; an
            // empty one sends a zero-length array with count 0.
            var npackIds = new List<int>(packIds).ToArray();
            // The filter object goes along in the same call as the id array.
            IntPtr pointer = PackService_getReimbursementSchedule(vapi, npackIds, npackIds.Length, reimbursementScheduleFilter);
            if (pointer != IntPtr.Zero)
            {
                return new PackageReimbursementCoupleList(pointer);
            }
            return null;
        }
        /// <summary>
        /// One pack id, with no paging; a zero handle gives null instead of an empty unit list.
        /// </summary>
        public ConvertibleUnitList GetUnits(int packId)
        {
            IntPtr pointer = PackService_getUnits(vapi, packId);
            if (pointer != IntPtr.Zero)
            {
                return new ConvertibleUnitList(pointer);
            }
            return null;
        }
        /// <summary>
        /// pageNumber and pageSize are forwarded exactly as given; this wrapper applies no default
        /// or range check.
        /// </summary>
        public PagedResultPack SearchByAldId(int aldId, int pageNumber, int pageSize)
        {
            IntPtr pointer = PackService_searchByAldId(vapi, aldId, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Single-code lookup that returns one Pack, not a list; a zero handle from the library
        /// makes it return null.
        /// </summary>
        public Pack SearchByCip(string cip)
        {
            IntPtr pointer = PackService_searchByCip(vapi, cip);
            if (pointer != IntPtr.Zero)
            {
                return new Pack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Obtenir plusieurs conditionnements par le biais d&rsquo;une liste de codes CIP
        /// </summary>
        /// <param name="cips">Codes CIP recherch&eacute;s</param>
        /// <returns>Retourne une liste de conditionnements</returns>
        public PackList SearchByCodes(IEnumerable<string> cips)
        {
            // The codes are copied into an array so they can be marshalled as ANSI strings with
            // their count; three codes give an array of three and ncips 3.
            var ncips = new List<string>(cips).ToArray();
            IntPtr pointer = PackService_searchByCodes(vapi, ncips, ncips.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Returns a plain PackList with no paging; a zero handle gives null.
        /// </summary>
        public PackList SearchByCompanyId(int companyId)
        {
            IntPtr pointer = PackService_searchByCompanyId(vapi, companyId);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// The same lookup as SearchByCompanyId, with type passed to the library as an extra
        /// argument.
        /// </summary>
        public PackList SearchByCompanyIdAndType(int companyId, CompanyType type)
        {
            IntPtr pointer = PackService_searchByCompanyIdAndType(vapi, companyId, type);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Unpaged list result; null only when the native call returns a zero handle.
        /// </summary>
        public PackList SearchByEphmraId(int ephmraId)
        {
            IntPtr pointer = PackService_searchByEphmraId(vapi, ephmraId);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Retourne un conditionnement par son identifiant
        /// </summary>
        /// <param name="packId">[OBLIGATOIRE] - Identifiant recherché</param>
        /// <returns>Retourne un pack</returns>
        public Pack SearchById(int packId)
        {
            // Yields a single Pack or null, with null whenever the native call returns a zero
            // handle.
            IntPtr pointer = PackService_searchById(vapi, packId);
            if (pointer != IntPtr.Zero)
            {
                return new Pack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Obtenir plusieurs conditionnements par le biais d&rsquo;une liste d&rsquo;identifiants
        /// </summary>
        /// <param name="packageIds">Identifiants recherch&eacute;s</param>
        /// <returns>Retourne une liste de conditionnements</returns>
        public PackList SearchByIds(IEnumerable<int> packageIds)
        {
            // The ids are copied into an array whose Length is sent as the count; an empty
            // sequence sends 0 and a null sequence throws before the call.
            var npackageIds = new List<int>(packageIds).ToArray();
            IntPtr pointer = PackService_searchByIds(vapi, npackageIds, npackageIds.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Unpaged lookup for one indication id; a zero handle gives null.
        /// </summary>
        public PackList SearchByIndicationId(int indicationId)
        {
            IntPtr pointer = PackService_searchByIndicationId(vapi, indicationId);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// The multi-id form of SearchByIndicationId; ids go as an array plus count and the result
        /// is one combined PackList.
        /// </summary>
        public PackList SearchByIndicationIds(IEnumerable<int> indicationIds)
        {
            var nindicationIds = new List<int>(indicationIds).ToArray();
            IntPtr pointer = PackService_searchByIndicationIds(vapi, nindicationIds, nindicationIds.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// The code is sent as an ANSI string, and the paging values are passed through unchanged;
        /// the result is a paged pack result or null.
        /// </summary>
        public PagedResultPack SearchByIndicationLESCode(string indicationLESCode, int pageNumber, int pageSize)
        {
            IntPtr pointer = PackService_searchByIndicationLESCode(vapi, indicationLESCode, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Same shape as SearchByIndicationLESCode, calling its own native entry point and taking
        /// its own code value.
        /// </summary>
        public PagedResultPack SearchByIndicationSSRCode(string indicationSSRCode, int pageNumber, int pageSize)
        {
            IntPtr pointer = PackService_searchByIndicationSSRCode(vapi, indicationSSRCode, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// The indicators go as an array plus count, followed by operatorType and the paging
        /// values, all in a single native call.
        /// </summary>
        public PagedResultPack SearchByIndicatorIds(IEnumerable<int> indicators, SetOperatorType operatorType, int pageNumber, int pageSize)
        {
            var nindicators = new List<int>(indicators).ToArray();
            IntPtr pointer = PackService_searchByIndicatorIds(vapi, nindicators, nindicators.Length, operatorType, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Returns PagedResultPackLpprCouple instead of PagedResultPack; the ids are converted the
        /// same way as elsewhere, and paging passes through.
        /// </summary>
        public PagedResultPackLpprCouple SearchByLpprIds(IEnumerable<int> lpprIds, int pageNumber, int pageSize)
        {
            var nlpprIds = new List<int>(lpprIds).ToArray();
            IntPtr pointer = PackService_searchByLpprIds(vapi, nlpprIds, nlpprIds.Length, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPackLpprCouple(pointer);
            }
            return null;
        }
        /// <summary>
        /// Name-only search with no type or status filters and no paging; it returns the whole
        /// native list or null.
        /// </summary>
        public PackList SearchByName(string name)
        {
            IntPtr pointer = PackService_searchByName(vapi, name);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Obtenir les packs par nom
        /// </summary>
        /// <param name="name">Nom</param>
        /// <returns>Retourne une liste de packs</returns>
        public PackList SearchByNameTypesAndMarketStatuses(string name, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses)
        {
            // The name search with filters but no paging; both filter sequences must be non-null,
            // or the List constructor throws before the native call.
            var ntypes = new List<ProductType>(types).ToArray();
            var nmarketStatuses = new List<MarketStatus>(marketStatuses).ToArray();
            IntPtr pointer = PackService_searchByNameTypesAndMarketStatuses(vapi, name, ntypes, ntypes.Length, nmarketStatuses, nmarketStatuses.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Obtenir les packs par nom en fournissant les informations pour la pagination des données en paginant
        /// </summary>
        /// <param name="name">[OBLIGATOIRE] - Nom</param>
        /// <param name="types">[OPTIONNEL] - Informations sur les types de produits (MEDICATION, PARAPHARMACY, GALENIC_MANAGED, MEDICAL_DEVICE, POWDER_MILK, MEDICAL_FOOD, GALENIC_STANDARD, MOLECULE)</param>
        /// <param name="marketStatuses">[OPTIONNEL] - Informations sur les statuts de marketing des conditionnements (CURRENT, *SUSPENDED*, *FORCED*)</param>
        /// <param name="pageNumber">[OPTIONNEL] - Num&eacute;ro de la page</param>
        /// <param name="pageSize">[OPTIONNEL] - Nombre d'&eacute;l&eacute;ments par page</param>
        /// <returns>Retourne une liste pagin&eacute;e de pack</returns>
        public PagedResultPack SearchByNameWithPagedResult(string name, IEnumerable<ProductType> types, IEnumerable<MarketStatus> marketStatuses, int pageNumber, int pageSize)
        {
            // Same conversion as in GetAllPackages: each filter sequence becomes an array sent
            // with its Length, so an empty filter goes as a zero-length array with count 0.
            var ntypes = new List<ProductType>(types).ToArray();
            var nmarketStatuses = new List<MarketStatus>(marketStatuses).ToArray();
            // The name string is marshalled as ANSI, and the paging values go through unchecked.
            IntPtr pointer = PackService_searchByNameWithPagedResult(vapi, name, ntypes, ntypes.Length, nmarketStatuses, nmarketStatuses.Length, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Code search with paging, taking the same path as the LES and SSR variants, through its
        /// own native entry point.
        /// </summary>
        public PagedResultPack SearchByOtherIndicationCode(string otherIndicationCode, int pageNumber, int pageSize)
        {
            IntPtr pointer = PackService_searchByOtherIndicationCode(vapi, otherIndicationCode, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Unpaged list for one product id; a zero handle gives null.
        /// </summary>
        public PackList SearchByProductId(int productId)
        {
            IntPtr pointer = PackService_searchByProductId(vapi, productId);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// The ids go as an array plus count together with the paging values; the result is a paged
        /// result or null.
        /// </summary>
        public PagedResultPack SearchByProductIds(IEnumerable<int> productIds, int pageNumber, int pageSize)
        {
            var nproductIds = new List<int>(productIds).ToArray();
            IntPtr pointer = PackService_searchByProductIds(vapi, nproductIds, nproductIds.Length, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultPack(pointer);
            }
            return null;
        }
        /// <summary>
        /// Returns ProductRangePackCoupleList, a list whose element type differs from the pack
        /// lists, built from the same array-plus-count call.
        /// </summary>
        public ProductRangePackCoupleList SearchByProductRangeIds(IEnumerable<int> productRangeIds)
        {
            var nproductRangeIds = new List<int>(productRangeIds).ToArray();
            IntPtr pointer = PackService_searchByProductRangeIds(vapi, nproductRangeIds, nproductRangeIds.Length);
            if (pointer != IntPtr.Zero)
            {
                return new ProductRangePackCoupleList(pointer);
            }
            return null;
        }
        /// <summary>
        /// The code type and the codes go in one call; each code becomes an ANSI string, and
        /// ncodes.Length tells the library how many to read.
        /// </summary>
        public PackList SearchByTypedCodes(SearchPackCode searchPackCode, IEnumerable<string> codes)
        {
            var ncodes = new List<string>(codes).ToArray();
            IntPtr pointer = PackService_searchByTypedCodes(vapi, searchPackCode, ncodes, ncodes.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Unpaged list for one id; a zero handle gives null.
        /// </summary>
        public PackList SearchByUcdId(int ucdId)
        {
            IntPtr pointer = PackService_searchByUcdId(vapi, ucdId);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Récupérer une liste des packages des derniers médicaments mis à disposition
        /// </summary>
        /// <returns>Retourne une liste de packs</returns>
        public PackList SearchNewlyAvailablePacks()
        {
            // Takes no arguments besides the API handle, so it depends only on the state set in
            // GetInstance.
            IntPtr pointer = PackService_searchNewlyAvailablePacks(vapi);
            if (pointer != IntPtr.Zero)
            {
                return new PackList(pointer);
            }
            return null;
        }
        /// <summary>
        /// Returns a PackIndicatorsList built from one array-plus-count call; a null packIds throws
        /// before the library is reached.
        /// </summary>
        public PackIndicatorsList SearchPackIndicatorsByPackIds(IEnumerable<int> packIds)
        {
            var npackIds = new List<int>(packIds).ToArray();
            IntPtr pointer = PackService_searchPackIndicatorsByPackIds(vapi, npackIds, npackIds.Length);
            if (pointer != IntPtr.Zero)
            {
                return new PackIndicatorsList(pointer);
            }
            return null;
        }
        public RefundRate SearchRefundingRateByIndicationId(int packId, int indicationId)
        {
            // Like GetRefundingRate, this returns the native RefundRate unchanged, with no null
            // check and no wrapper object.
            return PackService_searchRefundingRateByIndicationId(vapi, packId, indicationId);
        }
        /// <summary>
        /// The constructor leaves vapi at IntPtr.Zero, which is why queries have to follow a
        /// GetInstance call.
        /// </summary>
        public PackService()
            : base()
        {
        }
    }
}
