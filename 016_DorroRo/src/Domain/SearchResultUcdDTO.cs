/*
 * Wraps a native hospital dispensing unit search result behind a handle that only the internal
 * constructor accepts. Each property forwards the handle to its own dorroro.dll export: text is
 * copied through Marshal.PtrToStringAnsi, flags are turned into bools by comparing the returned
 * char with zero, and floats, ints and enums are passed through as read. Dispose frees the native
 * object at once and zeroes the handle, and the finalizer frees it later only if the handle is
 * still non-zero.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    /// <summary>
    /// Managed view of one hospital dispensing unit search result in native memory. Values are
    /// fetched from dorroro.dll on every property read, with no caching.
    /// </summary>
    public class
    
SearchResultUcdDTO
 : DalverexBean {
        /// <summary>
        /// Exports bind by their EntryPoint strings and are looked up on first use. A missing DLL
        /// or export throws at that first call, not at class load.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getActivePrinciple")]
        internal static extern System.IntPtr SearchResultUcdDTO_getActivePrinciple(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getCode13")]
        internal static extern System.IntPtr SearchResultUcdDTO_getCode13(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getCompany")]
        internal static extern System.IntPtr SearchResultUcdDTO_getCompany(System.IntPtr instance);
        /// <summary>
        /// The enum return type reinterprets the native integer as DispensationPlace; native and
        /// managed widths must agree.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getDispensationPlace")]
        internal static extern DispensationPlace SearchResultUcdDTO_getDispensationPlace(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getEen")]
        internal static extern System.IntPtr SearchResultUcdDTO_getEen(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getGenericType")]
        internal static extern GenericType SearchResultUcdDTO_getGenericType(System.IntPtr instance);
        /// <summary>
        /// Single matches a 32-bit native float. GhsPrice, MaxPrice, MinPrice and RetrocessionPrice
        /// are all declared this way.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getGhsPrice")]
        internal static extern System.Single SearchResultUcdDTO_getGhsPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getId")]
        internal static extern int SearchResultUcdDTO_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getList")]
        internal static extern ListType SearchResultUcdDTO_getList(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getMarketStatus")]
        internal static extern MarketStatus SearchResultUcdDTO_getMarketStatus(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getMaxPrice")]
        internal static extern System.Single SearchResultUcdDTO_getMaxPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getMinPrice")]
        internal static extern System.Single SearchResultUcdDTO_getMinPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getName")]
        internal static extern System.IntPtr SearchResultUcdDTO_getName(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getProductType")]
        internal static extern ProductType SearchResultUcdDTO_getProductType(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_getRetrocessionPrice")]
        internal static extern System.Single SearchResultUcdDTO_getRetrocessionPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isDeliveryRestrictedToHospital")]
        internal static extern char SearchResultUcdDTO_isDeliveryRestrictedToHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isDrugInSport")]
        internal static extern char SearchResultUcdDTO_isDrugInSport(System.IntPtr instance);
        /// <summary>
        /// Flag exports return char, which the getters below reduce to a bool by a zero test.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isGhs")]
        internal static extern char SearchResultUcdDTO_isGhs(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isInitiallyPrescribedByHospital")]
        internal static extern char SearchResultUcdDTO_isInitiallyPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isInitiallyPrescribedBySpecialist")]
        internal static extern char SearchResultUcdDTO_isInitiallyPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isPrescribedByHospital")]
        internal static extern char SearchResultUcdDTO_isPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isPrescribedBySpecialist")]
        internal static extern char SearchResultUcdDTO_isPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isRenewalBySpecialist")]
        internal static extern char SearchResultUcdDTO_isRenewalBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isRetrocession")]
        internal static extern char SearchResultUcdDTO_isRetrocession(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_isSpecificMonitoring")]
        internal static extern char SearchResultUcdDTO_isSpecificMonitoring(System.IntPtr instance);
        /// <summary>
        /// Frees the native dispensing unit object. Dispose and the finalizer both call it, and the
        /// zeroed handle keeps one wrapper from passing the same live handle twice.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultUcdDTO_release")]
        internal static extern void SearchResultUcdDTO_release(System.IntPtr list);
        /// <summary>
        /// Internal, so wrappers are created only inside this assembly. The handle goes to the
        /// DalverexBean base, and every member here reads it back as _pointer.
        /// </summary>
        internal
    SearchResultUcdDTO
    (IntPtr pointer) : base(pointer) {
    }
        /// <summary>
        /// Runs on the finalizer thread when the collector gets to the wrapper, which may be long
        /// after its last use.
        /// </summary>
        ~SearchResultUcdDTO() {
            // Skips the release when Dispose has already set the handle to IntPtr.Zero.
            if (this._pointer != IntPtr.Zero) {
                SearchResultUcdDTO_release(this._pointer);
            }
        }
        /// <summary>
        /// Frees the native object now. Any property read afterwards passes IntPtr.Zero to its
        /// export.
        /// </summary>
        public void Dispose() {
            // Must use the live handle, so it has to come before the field is cleared.
            SearchResultUcdDTO_release(this._pointer);
            // With no GC.SuppressFinalize call, the finalizer still runs later but finds
            // IntPtr.Zero and does nothing.
            this._pointer = IntPtr.Zero;
        }
        /// <summary>
        /// @return the activePrinciple
        /// </summary>
        public string ActivePrinciple {
            get {
                // A zero pointer from the export yields null; otherwise bytes up to the first null
                // are copied with the system ANSI code page.
                return Marshal.PtrToStringAnsi(SearchResultUcdDTO_getActivePrinciple(_pointer));
            }
        }
        /// <summary>
        /// @return the code13
        /// </summary>
        public string Code13 {
            get {
                // Kept as text, so any leading zeros in the native string survive, unlike with a
                // numeric property.
                return Marshal.PtrToStringAnsi(SearchResultUcdDTO_getCode13(_pointer));
            }
        }
        /// <summary>
        /// @return the company
        /// </summary>
        public string Company {
            get {
                // A new managed string is allocated on every read.
                return Marshal.PtrToStringAnsi(SearchResultUcdDTO_getCompany(_pointer));
            }
        }
        /// <summary>
        /// @return the dispensationPlace
        /// </summary>
        public DispensationPlace DispensationPlace {
            get {
                // Not range-checked; a native value without a named member still comes back as
                // DispensationPlace.
                return SearchResultUcdDTO_getDispensationPlace(_pointer);
            }
        }
        /// <summary>
        /// @return the een
        /// </summary>
        public string Een {
            get {
                return Marshal.PtrToStringAnsi(SearchResultUcdDTO_getEen(_pointer));
            }
        }
        /// <summary>
        /// @return the genericType
        /// </summary>
        public GenericType GenericType {
            get {
                return SearchResultUcdDTO_getGenericType(_pointer);
            }
        }
        /// <summary>
        /// @return the ghsPrice
        /// </summary>
        public float GhsPrice {
            get {
                // Read through its own export, separate from Ghs. GhsPrice is returned whatever
                // the Ghs flag says, and the class does not tie the two together.
                return SearchResultUcdDTO_getGhsPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the id
        /// </summary>
        public int Id {
            get {
                // Returned as the export gives it; zero or negative ids are not rejected.
                return SearchResultUcdDTO_getId(_pointer);
            }
        }
        /// <summary>
        /// @return the listType
        /// </summary>
        public ListType List {
            get {
                return SearchResultUcdDTO_getList(_pointer);
            }
        }
        /// <summary>
        /// @return the marketStatus
        /// </summary>
        public MarketStatus MarketStatus {
            get {
                return SearchResultUcdDTO_getMarketStatus(_pointer);
            }
        }
        /// <summary>
        /// @return the maxPrice
        /// </summary>
        public float MaxPrice {
            get {
                // MaxPrice and MinPrice are separate native calls, so no ordering between them is
                // checked here.
                return SearchResultUcdDTO_getMaxPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the minPrice
        /// </summary>
        public float MinPrice {
            get {
                // About seven significant decimal digits in single precision, so exact comparisons
                // with decimal amounts can fail.
                return SearchResultUcdDTO_getMinPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the name
        /// </summary>
        public string Name {
            get {
                return Marshal.PtrToStringAnsi(SearchResultUcdDTO_getName(_pointer));
            }
        }
        /// <summary>
        /// @return the productType
        /// </summary>
        public ProductType ProductType {
            get {
                return SearchResultUcdDTO_getProductType(_pointer);
            }
        }
        /// <summary>
        /// @return the retrocessionPrice
        /// </summary>
        public float RetrocessionPrice {
            get {
                // Returned regardless of the Retrocession flag, since the two come from different
                // exports.
                return SearchResultUcdDTO_getRetrocessionPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the deliveryRestrictedToHospital
        /// </summary>
        public bool DeliveryRestrictedToHospital {
            get {
                // The char is unsigned, so any non-zero value gives true: a native 1 yields true,
                // and 0 yields false.
                return SearchResultUcdDTO_isDeliveryRestrictedToHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the drugInSport
        /// </summary>
        public bool DrugInSport {
            get {
                return SearchResultUcdDTO_isDrugInSport(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the ghs
        /// </summary>
        public bool Ghs {
            get {
                // Same zero test; it says nothing about whether GhsPrice holds a meaningful value.
                return SearchResultUcdDTO_isGhs(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedByHospital
        /// </summary>
        public bool InitiallyPrescribedByHospital {
            get {
                // Same zero test; independent of PrescribedByHospital.
                return SearchResultUcdDTO_isInitiallyPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedBySpecialist
        /// </summary>
        public bool InitiallyPrescribedBySpecialist {
            get {
                return SearchResultUcdDTO_isInitiallyPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedByHospital
        /// </summary>
        public bool PrescribedByHospital {
            get {
                return SearchResultUcdDTO_isPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedBySpecialist
        /// </summary>
        public bool PrescribedBySpecialist {
            get {
                return SearchResultUcdDTO_isPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the renewalBySpecialist
        /// </summary>
        public bool RenewalBySpecialist {
            get {
                return SearchResultUcdDTO_isRenewalBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the retrocession
        /// </summary>
        public bool Retrocession {
            get {
                // Same zero test; read independently of RetrocessionPrice.
                return SearchResultUcdDTO_isRetrocession(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the specificMonitoring
        /// </summary>
        public bool SpecificMonitoring {
            get {
                // Same zero test as the other flags, through its own export.
                return SearchResultUcdDTO_isSpecificMonitoring(_pointer) > '\0';
            }
        }
    }
}
