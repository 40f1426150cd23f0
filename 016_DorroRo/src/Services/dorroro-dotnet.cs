/*
 * Exposes functions exported by the native dorroro.dll to managed code through P/Invoke, split
 * into service classes that run queries and domain beans that wrap the pointers those queries
 * return. Each service stores the handle given to its GetInstance and passes it first to every
 * import. Collection arguments are copied into arrays and sent with their length, and a zero
 * result pointer becomes null. Each bean reads its properties through a getter import on every
 * access, and each list type gives its base the item, count and release imports and wraps items
 * through GetInstance. A bean's native object is freed either by Dispose or by its finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

#pragma warning disable 1591

namespace DorroRo.Services
{

    /// <summary>
    /// Query methods over Ucd records return one of three shapes: a single Ucd, an unpaged list, or
    /// a paged result. For paged results, pageNumber and pageSize are forwarded unchanged, with no
    /// range check on this side.
    /// </summary>
    public class UcdService : AbstractDalverexService<UcdService>
    {

        /// <summary>
        /// Native handle set by GetInstance. Before that call it is IntPtr.Zero, the field default,
        /// and any query made then sends that value to native code.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Parameters marked LPStr are marshalled as null-terminated ANSI copies that last only for
        /// the call, and a null string crosses as a null pointer. The native side gets only a
        /// pointer to the first element of each array, so every array is paired with an explicit
        /// count.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_getAllUcdFull(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name, Domain.UcdApiFilter ucdApiFilter, Domain.MarketStatus[] marketStatuses, int nmarketStatuses, Domain.Aggregate[] aggregates, int naggregates, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_getAllUcdFullByIds(IntPtr vapi, int[] ucdIds, int nucdIds, Domain.Aggregate[] aggregates, int naggregates);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_getAllUcds(IntPtr vapi, Domain.UcdApiFilter ucdApiFilter, Domain.MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_getUcdsPosologyUnitsAndItemsConcentrationsByUcdIds(IntPtr vapi, int[] ucdIds, int nucdIds);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_getUnits(IntPtr vapi, int ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByCode(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string code);

        /// <summary>
        /// Marshals codes as an array of ANSI string pointers, one per element, and ncodes supplies
        /// the element count.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByCodes(IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] codes, int ncodes);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByCompanyId(IntPtr vapi, int companyId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByCompanyIdAndType(IntPtr vapi, int companyId, Domain.CompanyType type);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchById(IntPtr vapi, int ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByIds(IntPtr vapi, int[] ucdIds, int nucdIds);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByIndicationLESCode(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationLESCode, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByIndicationSSRCode(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string indicationSSRCode, int pageNumber, int pageSize);

        /// <summary>
        /// Sends operatorType to native code with the indicator array and its count, with no check
        /// on the managed side.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByIndicatorIds(IntPtr vapi, int[] indicators, int nindicators, Domain.SetOperatorType operatorType, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByNameWithPagedResult(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name, Domain.MarketStatus[] marketStatuses, int nmarketStatuses, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByOtherIndicationCode(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string otherIndicationCode, int pageNumber, int pageSize);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByPackId(IntPtr vapi, int packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByProductId(IntPtr vapi, int productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchByProductRangeIds(IntPtr vapi, int[] productRangeIds, int nproductRangeIds);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchNewlyAvailableUcds(IntPtr vapi);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UcdService_searchUcdIndicatorsByUcdIds(IntPtr vapi, int[] ucdIds, int nucdIds);

        /// <summary>
        /// Binds this instance to a native handle and returns the same object. A second call
        /// replaces the stored handle, so all later queries use only the last handle set.
        /// </summary>
        internal override UcdService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public DorroRo.Domain.PagedResultUcdFull GetAllUcdFull(string name, DorroRo.Domain.UcdApiFilter ucdApiFilter, IEnumerable<DorroRo.Domain.MarketStatus> marketStatuses, IEnumerable<DorroRo.Domain.Aggregate> aggregates, int pageNumber, int pageSize)
        {
            // The List<T> constructor enumerates the sequence once and throws
            // ArgumentNullException for null, so a null collection fails here before any native
            // call. An empty sequence becomes a zero-length array with count 0. For example, two
            // statuses and no aggregates send counts 2 and 0.
            Domain.MarketStatus[] parameter3 = new List<Domain.MarketStatus>(marketStatuses).ToArray();
            Domain.Aggregate[] parameter5 = new List<Domain.Aggregate>(aggregates).ToArray();
            IntPtr value = UcdService_getAllUcdFull(vapi, name, ucdApiFilter, parameter3, parameter3.Length, parameter5, parameter5.Length, pageNumber, pageSize);

            // A zero pointer means the native call gave no result, so the caller gets null rather
            // than a wrapper around an unusable pointer. Any other value is handed to the result
            // type, which then reads from it.
            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcdFull(value);

            return null;
        }

        /// <summary>
        /// Ids are forwarded in the given order, including duplicates, because nothing on this side
        /// sorts or de-duplicates them.
        /// </summary>
        public DorroRo.Domain.UcdFullList GetAllUcdFullByIds(IEnumerable<int> ucdIds, IEnumerable<DorroRo.Domain.Aggregate> aggregates)
        {
            int[] parameter1 = new List<int>(ucdIds).ToArray();
            Domain.Aggregate[] parameter3 = new List<Domain.Aggregate>(aggregates).ToArray();
            IntPtr value = UcdService_getAllUcdFullByIds(vapi, parameter1, parameter1.Length, parameter3, parameter3.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdFullList(value);

            return null;
        }

        /// <summary>
        /// Unlike GetAllUcdFull, this method takes no name and no aggregates, and it returns the
        /// lighter PagedResultUcd type.
        /// </summary>
        public DorroRo.Domain.PagedResultUcd GetAllUcds(DorroRo.Domain.UcdApiFilter ucdApiFilter, IEnumerable<DorroRo.Domain.MarketStatus> marketStatuses, int pageNumber, int pageSize)
        {
            Domain.MarketStatus[] parameter1 = new List<Domain.MarketStatus>(marketStatuses).ToArray();
            IntPtr value = UcdService_getAllUcds(vapi, ucdApiFilter, parameter1, parameter1.Length, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        /// <summary>
        /// Copies the id sequence in the same way as the other id methods, so a null sequence
        /// throws before the native call.
        /// </summary>
        public DorroRo.Domain.UcdPosologyUnitsAndItemsConcentrationsList GetUcdsPosologyUnitsAndItemsConcentrationsByUcdIds(IEnumerable<int> ucdIds)
        {
            int[] parameter1 = new List<int>(ucdIds).ToArray();
            IntPtr value = UcdService_getUcdsPosologyUnitsAndItemsConcentrationsByUcdIds(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdPosologyUnitsAndItemsConcentrationsList(value);

            return null;
        }

        /// <summary>
        /// Takes a single id, so no array conversion is needed.
        /// </summary>
        public DorroRo.Domain.ConvertibleUnitList GetUnits(int ucdId)
        {
            IntPtr value = UcdService_getUnits(vapi, ucdId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.ConvertibleUnitList(value);

            return null;
        }

        /// <summary>
        /// Yields at most one Ucd. A null code is sent as a null pointer, and a missing match comes
        /// back as null.
        /// </summary>
        public DorroRo.Domain.Ucd SearchByCode(string code)
        {
            IntPtr value = UcdService_searchByCode(vapi, code);

            if (value != IntPtr.Zero) return new DorroRo.Domain.Ucd(value);

            return null;
        }

        /// <summary>
        /// Copying the sequence first gives the marshaller a fixed array and a count that match
        /// exactly.
        /// </summary>
        public DorroRo.Domain.UcdList SearchByCodes(IEnumerable<string> codes)
        {
            string[] parameter1 = new List<string>(codes).ToArray();
            IntPtr value = UcdService_searchByCodes(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// Lookup by one integer key, returning an unpaged list or null.
        /// </summary>
        public DorroRo.Domain.UcdList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            IntPtr value = UcdService_searchByCommonNameGroupId(vapi, commonNameGroupId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        public DorroRo.Domain.UcdList SearchByCompanyId(int companyId)
        {
            IntPtr value = UcdService_searchByCompanyId(vapi, companyId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// type is sent as its underlying integer value together with companyId.
        /// </summary>
        public DorroRo.Domain.UcdList SearchByCompanyIdAndType(int companyId, DorroRo.Domain.CompanyType type)
        {
            IntPtr value = UcdService_searchByCompanyIdAndType(vapi, companyId, type);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// Single-record lookup by id that returns null when the native call gives a zero pointer.
        /// </summary>
        public DorroRo.Domain.Ucd SearchById(int ucdId)
        {
            IntPtr value = UcdService_searchById(vapi, ucdId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.Ucd(value);

            return null;
        }

        /// <summary>
        /// Array form of SearchById that returns a list and not a single Ucd.
        /// </summary>
        public DorroRo.Domain.UcdList SearchByIds(IEnumerable<int> ucdIds)
        {
            int[] parameter1 = new List<int>(ucdIds).ToArray();
            IntPtr value = UcdService_searchByIds(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// The LES, SSR and other-indication searches differ only in which import they call. Each
        /// forwards its code string and paging values, and each returns a paged Ucd result.
        /// </summary>
        public DorroRo.Domain.PagedResultUcd SearchByIndicationLESCode(string indicationLESCode, int pageNumber, int pageSize)
        {
            IntPtr value = UcdService_searchByIndicationLESCode(vapi, indicationLESCode, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        public DorroRo.Domain.PagedResultUcd SearchByIndicationSSRCode(string indicationSSRCode, int pageNumber, int pageSize)
        {
            IntPtr value = UcdService_searchByIndicationSSRCode(vapi, indicationSSRCode, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        /// <summary>
        /// Converts indicators to an array as the other id methods do. An empty sequence still
        /// reaches native code with count 0.
        /// </summary>
        public DorroRo.Domain.PagedResultUcd SearchByIndicatorIds(IEnumerable<int> indicators, DorroRo.Domain.SetOperatorType operatorType, int pageNumber, int pageSize)
        {
            int[] parameter1 = new List<int>(indicators).ToArray();
            IntPtr value = UcdService_searchByIndicatorIds(vapi, parameter1, parameter1.Length, operatorType, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        /// <summary>
        /// Returns the whole match set unpaged. SearchByNameWithPagedResult adds a market-status
        /// filter and paging.
        /// </summary>
        public DorroRo.Domain.UcdList SearchByName(string name)
        {
            IntPtr value = UcdService_searchByName(vapi, name);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        public DorroRo.Domain.PagedResultUcd SearchByNameWithPagedResult(string name, IEnumerable<DorroRo.Domain.MarketStatus> marketStatuses, int pageNumber, int pageSize)
        {
            // Passes the statuses with their count. For example, one status sends a one-element
            // array and count 1.
            Domain.MarketStatus[] parameter2 = new List<Domain.MarketStatus>(marketStatuses).ToArray();
            IntPtr value = UcdService_searchByNameWithPagedResult(vapi, name, parameter2, parameter2.Length, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        public DorroRo.Domain.PagedResultUcd SearchByOtherIndicationCode(string otherIndicationCode, int pageNumber, int pageSize)
        {
            IntPtr value = UcdService_searchByOtherIndicationCode(vapi, otherIndicationCode, pageNumber, pageSize);

            if (value != IntPtr.Zero) return new DorroRo.Domain.PagedResultUcd(value);

            return null;
        }

        /// <summary>
        /// Returns a single Ucd, not a list, even though the other id searches return lists.
        /// </summary>
        public DorroRo.Domain.Ucd SearchByPackId(int packId)
        {
            IntPtr value = UcdService_searchByPackId(vapi, packId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.Ucd(value);

            return null;
        }

        public DorroRo.Domain.UcdList SearchByProductId(int productId)
        {
            IntPtr value = UcdService_searchByProductId(vapi, productId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// The result type is ProductRangeUcdCoupleList, not UcdList, so callers need a different
        /// wrapper for this query.
        /// </summary>
        public DorroRo.Domain.ProductRangeUcdCoupleList SearchByProductRangeIds(IEnumerable<int> productRangeIds)
        {
            int[] parameter1 = new List<int>(productRangeIds).ToArray();
            IntPtr value = UcdService_searchByProductRangeIds(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.ProductRangeUcdCoupleList(value);

            return null;
        }

        /// <summary>
        /// Takes no arguments besides the handle.
        /// </summary>
        public DorroRo.Domain.UcdList SearchNewlyAvailableUcds()
        {
            IntPtr value = UcdService_searchNewlyAvailableUcds(vapi);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdList(value);

            return null;
        }

        /// <summary>
        /// Returns indicator data for the given ids in UcdIndicatorsList rather than Ucd records.
        /// </summary>
        public DorroRo.Domain.UcdIndicatorsList SearchUcdIndicatorsByUcdIds(IEnumerable<int> ucdIds)
        {
            int[] parameter1 = new List<int>(ucdIds).ToArray();
            IntPtr value = UcdService_searchUcdIndicatorsByUcdIds(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UcdIndicatorsList(value);

            return null;
        }

    }

}

namespace DorroRo.Domain
{

    /// <summary>
    /// Bean over a native Unit object. Its only property is a posology unit list read through
    /// Unit_getPosologyUnits.
    /// </summary>
    public class Unit : DalverexBean
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Unit_getPosologyUnits(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void Unit_release(IntPtr list);

        internal Unit(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Runs on the finalizer thread. Dispose sets the pointer to zero, so the check prevents a
        /// second release after Dispose has run.
        /// </summary>
        ~Unit()
        {
            if (_pointer != IntPtr.Zero)
            {
                Unit_release(_pointer);
            }
        }

        /// <summary>
        /// Releases the native object and then clears the pointer so the finalizer skips it. Any
        /// property read after this call passes IntPtr.Zero to the getter import.
        /// </summary>
        public void Dispose()
        {
            Unit_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Each read calls the getter import again and builds a new PosologyUnitList, so two reads
        /// return two separate wrapper objects.
        /// </summary>
        public DorroRo.Domain.PosologyUnitList PosologyUnits
        {
            get
            {
                return new PosologyUnitList(Unit_getPosologyUnits(_pointer));
            }
        }
    }

    /// <summary>
    /// Passes the three imports to AbstractDalverexList as method groups. The base uses them for
    /// item access, counting and release.
    /// </summary>
    public class UnitList : AbstractDalverexList<Unit>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr UnitList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int UnitList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void UnitList_release(IntPtr list);

        internal UnitList(IntPtr pointer) : base(pointer, UnitList_getItem, UnitList_getCount, UnitList_release)
        {
        }

        /// <summary>
        /// Turns each raw item pointer from UnitList_getItem into a Unit bean.
        /// </summary>
        internal override Unit GetInstance(IntPtr value)
        {
            return new Unit(value);
        }

    }

    /// <summary>
    /// Bean over a native update record that exposes a date, a size and a version.
    /// </summary>
    public class Update : DalverexBean
    {

        [DllImport("dorroro.dll")]
        internal static extern long Update_getDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern long Update_getSize(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Update_getVersion(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void Update_release(IntPtr list);

        internal Update(IntPtr pointer) : base(pointer)
        {
        }

        ~Update()
        {
            if (_pointer != IntPtr.Zero)
            {
                Update_release(_pointer);
            }
        }

        public void Dispose()
        {
            Update_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Converts a native timestamp into a UTC DateTime.
        /// </summary>
        public System.DateTime Date
        {
            get
            {
                // The raw value is seconds since the Unix epoch in UTC, and 0 means no date, which
                // maps to DateTime.MinValue. For example, 90061 gives the epoch plus 1 day, 1
                // hour, 1 minute and 1 second, with Kind Utc. Negative values give times before
                // the epoch, and values beyond DateTime's range make the conversion throw.
                long rawValue = Update_getDate(_pointer);
                if (rawValue != 0)
                {
                    System.DateTime origin = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
                    return origin + System.TimeSpan.FromSeconds(rawValue);
                }
                return System.DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the native 64-bit value unchanged, with no unit conversion.
        /// </summary>
        public long Size
        {
            get
            {
                return Update_getSize(_pointer);
            }
        }

        /// <summary>
        /// Each read calls the import again and either wraps a new Version or returns null for a
        /// zero pointer.
        /// </summary>
        public Version Version
        {
            get
            {
                IntPtr value = Update_getVersion(_pointer);
                if (value != IntPtr.Zero) return new Version(value);
                return null;
            }
        }
    }

    /// <summary>
    /// List of Update beans built from the three UpdateList imports.
    /// </summary>
    public class UpdateList : AbstractDalverexList<Update>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr UpdateList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int UpdateList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void UpdateList_release(IntPtr list);

        internal UpdateList(IntPtr pointer) : base(pointer, UpdateList_getItem, UpdateList_getCount, UpdateList_release)
        {
        }

        internal override Update GetInstance(IntPtr value)
        {
            return new Update(value);
        }

    }

    /// <summary>
    /// Progress bean for an update. Each property calls the native object when it is read and
    /// nothing is cached, so values read one after another come from separate calls.
    /// </summary>
    public class UpdateInfo : DalverexBean
    {

        [DllImport("dorroro.dll")]
        internal static extern long UpdateInfo_getDownloaded(IntPtr instance);

        /// <summary>
        /// The UpdateState enum is marshalled as its underlying integer and returned without any
        /// mapping.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern UpdateState UpdateInfo_getState(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern long UpdateInfo_getTotalSize(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void UpdateInfo_release(IntPtr list);

        internal UpdateInfo(IntPtr pointer) : base(pointer)
        {
        }

        ~UpdateInfo()
        {
            if (_pointer != IntPtr.Zero)
            {
                UpdateInfo_release(_pointer);
            }
        }

        public void Dispose()
        {
            UpdateInfo_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Byte-style counter returned unchanged. A caller working out progress divides it by
        /// TotalSize, so 25 downloaded out of 100 gives 0.25.
        /// </summary>
        public long Downloaded
        {
            get
            {
                return UpdateInfo_getDownloaded(_pointer);
            }
        }

        public UpdateState State
        {
            get
            {
                return UpdateInfo_getState(_pointer);
            }
        }

        /// <summary>
        /// Comes straight from native code and may be 0, and nothing here guards against that
        /// value.
        /// </summary>
        public long TotalSize
        {
            get
            {
                return UpdateInfo_getTotalSize(_pointer);
            }
        }
    }

    /// <summary>
    /// List of UpdateInfo beans, with items wrapped through GetInstance.
    /// </summary>
    public class UpdateInfoList : AbstractDalverexList<UpdateInfo>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr UpdateInfoList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int UpdateInfoList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void UpdateInfoList_release(IntPtr list);

        internal UpdateInfoList(IntPtr pointer) : base(pointer, UpdateInfoList_getItem, UpdateInfoList_getCount, UpdateInfoList_release)
        {
        }

        internal override UpdateInfo GetInstance(IntPtr value)
        {
            return new UpdateInfo(value);
        }

    }

}

namespace DorroRo.Services
{

    /// <summary>
    /// Wraps four native update operations, each called with the stored handle. This class does not
    /// enforce any order among them.
    /// </summary>
    public class UpdateService : AbstractDalverexService<UpdateService>
    {

        private IntPtr vapi;

        [DllImport("dorroro.dll")]
        private static extern IntPtr UpdateService_checkUpdate(IntPtr vapi);

        /// <summary>
        /// A bool return uses the default marshalling, a four-byte Win32 BOOL, so any nonzero value
        /// reads as true.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern bool UpdateService_downloadUpdate(IntPtr vapi);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UpdateService_getUpdateInfo(IntPtr vapi);

        [DllImport("dorroro.dll")]
        private static extern bool UpdateService_installUpdate(IntPtr vapi);

        internal override UpdateService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Returns an Update bean when native code gives a non-zero pointer, and null otherwise.
        /// </summary>
        public DorroRo.Domain.Update CheckUpdate()
        {
            IntPtr value = UpdateService_checkUpdate(vapi);

            if (value != IntPtr.Zero) return new DorroRo.Domain.Update(value);

            return null;
        }

        /// <summary>
        /// Passes the native success flag through unchanged, with no retry or exception on false.
        /// </summary>
        public bool DownloadUpdate()
        {
            bool value = UpdateService_downloadUpdate(vapi);

            return value;
        }

        /// <summary>
        /// Each call asks native code for a new UpdateInfo pointer and wraps it, or returns null
        /// when the pointer is zero.
        /// </summary>
        public DorroRo.Domain.UpdateInfo GetUpdateInfo()
        {
            IntPtr value = UpdateService_getUpdateInfo(vapi);

            if (value != IntPtr.Zero) return new DorroRo.Domain.UpdateInfo(value);

            return null;
        }

        /// <summary>
        /// Returns the native result flag as it is, in the same way as DownloadUpdate.
        /// </summary>
        public bool InstallUpdate()
        {
            bool value = UpdateService_installUpdate(vapi);

            return value;
        }
    }

}

namespace DorroRo.Services
{

    /// <summary>
    /// Exposes two lookups that turn HMK identifiers into composite ids.
    /// </summary>
    public class UtilitiesService : AbstractDalverexService<UtilitiesService>
    {

        private IntPtr vapi;

        /// <summary>
        /// hmkIds is marshalled as an array of ANSI string pointers, with nhmkIds giving the
        /// element count.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr UtilitiesService_getCompositeIdFromHMK(IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] hmkIds, int nhmkIds);

        [DllImport("dorroro.dll")]
        private static extern IntPtr UtilitiesService_getCompositeIdsFromHMKContraIndication(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string hmkCiId);

        internal override UtilitiesService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Copies the ids, so a null sequence throws before the native call. Duplicates and order
        /// are passed through unchanged.
        /// </summary>
        public DorroRo.Domain.StringAndCompositeIdMap GetCompositeIdFromHMK(IEnumerable<string> hmkIds)
        {
            string[] parameter1 = new List<string>(hmkIds).ToArray();
            IntPtr value = UtilitiesService_getCompositeIdFromHMK(vapi, parameter1, parameter1.Length);

            if (value != IntPtr.Zero) return new DorroRo.Domain.StringAndCompositeIdMap(value);

            return null;
        }

        /// <summary>
        /// Takes one contra-indication id string. A null value crosses as a null pointer, and a
        /// zero result becomes null.
        /// </summary>
        public DorroRo.Domain.CompositeIdList GetCompositeIdsFromHMKContraIndication(string hmkCiId)
        {
            IntPtr value = UtilitiesService_getCompositeIdsFromHMKContraIndication(vapi, hmkCiId);

            if (value != IntPtr.Zero) return new DorroRo.Domain.CompositeIdList(value);

            return null;
        }
    }

}

namespace DorroRo.Domain
{

    /// <summary>
    /// Bean over a native version record holding four integer parts, two strings and a snapshot
    /// flag.
    /// </summary>
    public class Version : DalverexBean
    {

        [DllImport("dorroro.dll")]
        internal static extern int Version_getBuild(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Version_getBuildDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Version_getMajor(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Version_getMinor(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Version_getMinorDataVersion(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Version_getRevision(IntPtr instance);

        /// <summary>
        /// Returns a char and not a bool, so the Snapshot property tests it against zero.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern char Version_isSnapshot(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void Version_release(IntPtr list);

        internal Version(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// The pointer is released only when Dispose has not already cleared it.
        /// </summary>
        ~Version()
        {
            if (_pointer != IntPtr.Zero)
            {
                Version_release(_pointer);
            }
        }

        public void Dispose()
        {
            Version_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Build
        {
            get
            {
                return Version_getBuild(_pointer);
            }
        }

        /// <summary>
        /// Marshal.PtrToStringAnsi copies the native ANSI text into a new managed string and
        /// returns null for a zero pointer. The native buffer is not freed by this wrapper.
        /// </summary>
        public string BuildDate
        {
            get
            {
                return Marshal.PtrToStringAnsi(Version_getBuildDate(_pointer));
            }
        }

        public int Major
        {
            get
            {
                return Version_getMajor(_pointer);
            }
        }

        public int Minor
        {
            get
            {
                return Version_getMinor(_pointer);
            }
        }

        /// <summary>
        /// Reads the string in the same way as BuildDate, so a zero pointer gives null and
        /// otherwise the text is copied.
        /// </summary>
        public string MinorDataVersion
        {
            get
            {
                return Marshal.PtrToStringAnsi(Version_getMinorDataVersion(_pointer));
            }
        }

        public int Revision
        {
            get
            {
                return Version_getRevision(_pointer);
            }
        }

        /// <summary>
        /// Any nonzero character code counts as true, so only 0 gives false.
        /// </summary>
        public bool Snapshot
        {
            get
            {
                return Version_isSnapshot(_pointer) != 0;
            }
        }
    }

    /// <summary>
    /// List of Version beans built from the VersionList imports.
    /// </summary>
    public class VersionList : AbstractDalverexList<Version>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr VersionList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int VersionList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void VersionList_release(IntPtr list);

        internal VersionList(IntPtr pointer) : base(pointer, VersionList_getItem, VersionList_getCount, VersionList_release)
        {
        }

        internal override Version GetInstance(IntPtr value)
        {
            return new Version(value);
        }

    }

}
