/*
 * Gives managed code read access to a native product search result through a handle adopted by the
 * internal constructor. Every getter forwards that handle to a dedicated dorroro.dll export and
 * converts the result: pointers become strings by ANSI copy, chars become bools by a zero test,
 * and floats, ints and enums pass through. The object is freed by the native release export,
 * either from Dispose right away or from the finalizer later, and the zero handle left by Dispose
 * stops a second release.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    /// <summary>
    /// Managed view of one product search result in native memory. Each property calls into
    /// dorroro.dll on every access, so the handle must not have been released yet.
    /// </summary>
    public class
    
SearchResultProductDTO
 : DalverexBean {
        /// <summary>
        /// Binding is by the EntryPoint text, and resolution waits until the first call. A wrong
        /// name therefore fails only when that property is first read.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getActivePrinciple")]
        internal static extern System.IntPtr SearchResultProductDTO_getActivePrinciple(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getCis")]
        internal static extern System.IntPtr SearchResultProductDTO_getCis(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getCompany")]
        internal static extern System.IntPtr SearchResultProductDTO_getCompany(System.IntPtr instance);
        /// <summary>
        /// The enum return type makes the marshaler reinterpret the native integer directly, so its
        /// width must match DispensationPlace's underlying type.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getDispensationPlace")]
        internal static extern DispensationPlace SearchResultProductDTO_getDispensationPlace(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getEen")]
        internal static extern System.IntPtr SearchResultProductDTO_getEen(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getGenericType")]
        internal static extern GenericType SearchResultProductDTO_getGenericType(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getId")]
        internal static extern int SearchResultProductDTO_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getList")]
        internal static extern ListType SearchResultProductDTO_getList(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getMarketStatus")]
        internal static extern MarketStatus SearchResultProductDTO_getMarketStatus(System.IntPtr instance);
        /// <summary>
        /// Declared as Single to match a 32-bit native float return; any other managed type would
        /// misread it.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getMaxPrice")]
        internal static extern System.Single SearchResultProductDTO_getMaxPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getMinPrice")]
        internal static extern System.Single SearchResultProductDTO_getMinPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getName")]
        internal static extern System.IntPtr SearchResultProductDTO_getName(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_getProductType")]
        internal static extern ProductType SearchResultProductDTO_getProductType(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isDeliveryRestrictedToHospital")]
        internal static extern char SearchResultProductDTO_isDeliveryRestrictedToHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isDrugInSport")]
        internal static extern char SearchResultProductDTO_isDrugInSport(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isInitiallyPrescribedByHospital")]
        internal static extern char SearchResultProductDTO_isInitiallyPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isInitiallyPrescribedBySpecialist")]
        internal static extern char SearchResultProductDTO_isInitiallyPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isPrescribedByHospital")]
        internal static extern char SearchResultProductDTO_isPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isPrescribedBySpecialist")]
        internal static extern char SearchResultProductDTO_isPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isRenewalBySpecialist")]
        internal static extern char SearchResultProductDTO_isRenewalBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_isSpecificMonitoring")]
        internal static extern char SearchResultProductDTO_isSpecificMonitoring(System.IntPtr instance);
        /// <summary>
        /// Frees the native product object; the finalizer and Dispose are the only callers here.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultProductDTO_release")]
        internal static extern void SearchResultProductDTO_release(System.IntPtr list);
        /// <summary>
        /// Internal constructor: SearchResultProductDTOList.GetInstance is the shown caller. The
        /// handle is given to the DalverexBean base and read back through _pointer.
        /// </summary>
        internal
    SearchResultProductDTO
    (IntPtr pointer) : base(pointer) {
    }
        /// <summary>
        /// Finalizer path, run at an unspecified time after the wrapper is unreachable. It is
        /// skipped if Dispose already cleared the handle.
        /// </summary>
        ~SearchResultProductDTO() {
            // A zero handle means Dispose already ran, so releasing again here is avoided.
            if (this._pointer != IntPtr.Zero) {
                SearchResultProductDTO_release(this._pointer);
            }
        }
        /// <summary>
        /// Frees the native object immediately. Properties read after this call pass IntPtr.Zero to
        /// their exports.
        /// </summary>
        public void Dispose() {
            // Has to run while _pointer still holds the live handle; clearing first would send
            // IntPtr.Zero to release.
            SearchResultProductDTO_release(this._pointer);
            // Leaves the handle at zero so the finalizer's check finds nothing to free.
            this._pointer = IntPtr.Zero;
        }
        /// <summary>
        /// @return the activePrinciple
        /// </summary>
        public string ActivePrinciple {
            get {
                // PtrToStringAnsi returns null for a zero pointer and otherwise copies up to the
                // first null byte into a new managed string.
                return Marshal.PtrToStringAnsi(SearchResultProductDTO_getActivePrinciple(_pointer));
            }
        }
        /// <summary>
        /// @return the cis
        /// </summary>
        public string Cis {
            get {
                // Null, not an empty string, when the export returns a zero pointer.
                return Marshal.PtrToStringAnsi(SearchResultProductDTO_getCis(_pointer));
            }
        }
        /// <summary>
        /// @return the company
        /// </summary>
        public string Company {
            get {
                // A single native string, copied afresh on every read.
                return Marshal.PtrToStringAnsi(SearchResultProductDTO_getCompany(_pointer));
            }
        }
        /// <summary>
        /// @return the dispensationPlace
        /// </summary>
        public DispensationPlace DispensationPlace {
            get {
                // No range check: an unnamed native value is still returned as DispensationPlace,
                // so switches need a default case.
                return SearchResultProductDTO_getDispensationPlace(_pointer);
            }
        }
        /// <summary>
        /// @return the een
        /// </summary>
        public string Een {
            get {
                return Marshal.PtrToStringAnsi(SearchResultProductDTO_getEen(_pointer));
            }
        }
        /// <summary>
        /// @return the genericType
        /// </summary>
        public GenericType GenericType {
            get {
                // Unchecked enum pass-through, as for DispensationPlace.
                return SearchResultProductDTO_getGenericType(_pointer);
            }
        }
        /// <summary>
        /// @return the id
        /// </summary>
        public int Id {
            get {
                // Returned unchanged; zero or negative values are not rejected here.
                return SearchResultProductDTO_getId(_pointer);
            }
        }
        /// <summary>
        /// @return the listType
        /// </summary>
        public ListType List {
            get {
                return SearchResultProductDTO_getList(_pointer);
            }
        }
        /// <summary>
        /// @return the marketStatus
        /// </summary>
        public MarketStatus MarketStatus {
            get {
                return SearchResultProductDTO_getMarketStatus(_pointer);
            }
        }
        /// <summary>
        /// @return the maxPrice
        /// </summary>
        public float MaxPrice {
            get {
                // MaxPrice and MinPrice come from separate exports, so nothing in this class
                // guarantees MinPrice is at most MaxPrice, and a min-to-max range costs two native
                // calls.
                return SearchResultProductDTO_getMaxPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the minPrice
        /// </summary>
        public float MinPrice {
            get {
                // Single precision, about seven significant digits, so exact equality with a
                // decimal price can fail.
                return SearchResultProductDTO_getMinPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the name
        /// </summary>
        public string Name {
            get {
                return Marshal.PtrToStringAnsi(SearchResultProductDTO_getName(_pointer));
            }
        }
        /// <summary>
        /// @return the productType
        /// </summary>
        public ProductType ProductType {
            get {
                return SearchResultProductDTO_getProductType(_pointer);
            }
        }
        /// <summary>
        /// @return the deliveryRestrictedToHospital
        /// </summary>
        public bool DeliveryRestrictedToHospital {
            get {
                // Any non-zero char counts as true: a native 1 gives true, and 0 gives false.
                return SearchResultProductDTO_isDeliveryRestrictedToHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the drugInSport
        /// </summary>
        public bool DrugInSport {
            get {
                // Same zero test as DeliveryRestrictedToHospital.
                return SearchResultProductDTO_isDrugInSport(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedByHospital
        /// </summary>
        public bool InitiallyPrescribedByHospital {
            get {
                // Independent of PrescribedByHospital; each flag has its own export.
                return SearchResultProductDTO_isInitiallyPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedBySpecialist
        /// </summary>
        public bool InitiallyPrescribedBySpecialist {
            get {
                return SearchResultProductDTO_isInitiallyPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedByHospital
        /// </summary>
        public bool PrescribedByHospital {
            get {
                return SearchResultProductDTO_isPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedBySpecialist
        /// </summary>
        public bool PrescribedBySpecialist {
            get {
                // Independent of InitiallyPrescribedBySpecialist; no consistency between them is
                // enforced here.
                return SearchResultProductDTO_isPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the renewalBySpecialist
        /// </summary>
        public bool RenewalBySpecialist {
            get {
                return SearchResultProductDTO_isRenewalBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the specificMonitoring
        /// </summary>
        public bool SpecificMonitoring {
            get {
                return SearchResultProductDTO_isSpecificMonitoring(_pointer) > '\0';
            }
        }
    }
}
