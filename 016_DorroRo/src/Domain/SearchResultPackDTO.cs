/*
 * Exposes a native pack search result to managed code. The internal constructor adopts a handle,
 * and each getter hands that handle to its own dorroro.dll export and converts the reply. The
 * finalizer or Dispose then passes the handle to the native release export. Text comes back as a
 * char pointer copied by Marshal.PtrToStringAnsi, flags come back as a char tested against zero,
 * and numbers and enums are returned as the marshaler reads them. The handle in _pointer is the
 * only state these members touch.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    /// <summary>
    /// Managed view of one pack search result held in native memory. Every property calls into
    /// dorroro.dll on each access and caches nothing, so values are read live from the native
    /// object and the handle must still be valid when read.
    /// </summary>
    public class
    
SearchResultPackDTO
 : DalverexBean {
        /// <summary>
        /// Each extern binds through its EntryPoint string, not its C# name, so renaming the method
        /// is harmless but editing the string rebinds it. The DLL and the export are resolved on
        /// the first call, so a missing library or export shows up then as DllNotFoundException or
        /// EntryPointNotFoundException.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getActivePrinciple")]
        internal static extern System.IntPtr SearchResultPackDTO_getActivePrinciple(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getCip")]
        internal static extern System.IntPtr SearchResultPackDTO_getCip(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getCompanyHolders")]
        internal static extern System.IntPtr SearchResultPackDTO_getCompanyHolders(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getCompanyOwner")]
        internal static extern System.IntPtr SearchResultPackDTO_getCompanyOwner(System.IntPtr instance);
        /// <summary>
        /// With an enum as the return type, the marshaler reads the native integer straight into
        /// DispensationPlace, so the native return width has to match the enum's underlying type.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getDispensationPlace")]
        internal static extern DispensationPlace SearchResultPackDTO_getDispensationPlace(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getEen")]
        internal static extern System.IntPtr SearchResultPackDTO_getEen(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getGenericType")]
        internal static extern GenericType SearchResultPackDTO_getGenericType(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getId")]
        internal static extern int SearchResultPackDTO_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getList")]
        internal static extern ListType SearchResultPackDTO_getList(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getMarketStatus")]
        internal static extern MarketStatus SearchResultPackDTO_getMarketStatus(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getName")]
        internal static extern System.IntPtr SearchResultPackDTO_getName(System.IntPtr instance);
        /// <summary>
        /// System.Single is a 32-bit float, and the managed return type has to mirror the native
        /// one; declaring double here would misread the result.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getPricePerDose")]
        internal static extern System.Single SearchResultPackDTO_getPricePerDose(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getProductId")]
        internal static extern int SearchResultPackDTO_getProductId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getProductType")]
        internal static extern ProductType SearchResultPackDTO_getProductType(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getPublicPrice")]
        internal static extern System.Single SearchResultPackDTO_getPublicPrice(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getRefundingBase")]
        internal static extern System.Single SearchResultPackDTO_getRefundingBase(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getRefundingRate")]
        internal static extern RefundRate SearchResultPackDTO_getRefundingRate(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getRefundingRatePercentage")]
        internal static extern int SearchResultPackDTO_getRefundingRatePercentage(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_getRefundingRateValue")]
        internal static extern System.IntPtr SearchResultPackDTO_getRefundingRateValue(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isDeliveryRestrictedToHospital")]
        internal static extern char SearchResultPackDTO_isDeliveryRestrictedToHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isDrugInSport")]
        internal static extern char SearchResultPackDTO_isDrugInSport(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isInitiallyPrescribedByHospital")]
        internal static extern char SearchResultPackDTO_isInitiallyPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isInitiallyPrescribedBySpecialist")]
        internal static extern char SearchResultPackDTO_isInitiallyPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isPrescribedByHospital")]
        internal static extern char SearchResultPackDTO_isPrescribedByHospital(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isPrescribedBySpecialist")]
        internal static extern char SearchResultPackDTO_isPrescribedBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isRenewalBySpecialist")]
        internal static extern char SearchResultPackDTO_isRenewalBySpecialist(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_isSpecificMonitoring")]
        internal static extern char SearchResultPackDTO_isSpecificMonitoring(System.IntPtr instance);
        /// <summary>
        /// Frees the native object behind a handle. Both the finalizer and Dispose call it, and the
        /// zeroing in Dispose plus the check in the finalizer keep one wrapper from sending the
        /// same live handle here twice.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="SearchResultPackDTO_release")]
        internal static extern void SearchResultPackDTO_release(System.IntPtr list);
        /// <summary>
        /// Internal, so only code in this assembly creates wrappers, as
        /// SearchResultPackDTOList.GetInstance does. The handle goes to the DalverexBean base, and
        /// the getters and release calls below all use _pointer.
        /// </summary>
        internal
    SearchResultPackDTO
    (IntPtr pointer) : base(pointer) {
    }
        /// <summary>
        /// Runs on the finalizer thread some time after the wrapper becomes unreachable, so without
        /// Dispose the native object lives until garbage collection reaches it.
        /// </summary>
        ~SearchResultPackDTO() {
            // Dispose leaves _pointer at IntPtr.Zero, so this test is what stops a disposed
            // wrapper from being released again here.
            if (this._pointer != IntPtr.Zero) {
                SearchResultPackDTO_release(this._pointer);
            }
        }
        /// <summary>
        /// Releases the native object at once instead of waiting for finalization. Afterwards every
        /// property read passes IntPtr.Zero to its native getter.
        /// </summary>
        public void Dispose() {
            // Release must come before the field is cleared. In the other order the export would
            // receive IntPtr.Zero and the native object would stay allocated.
            SearchResultPackDTO_release(this._pointer);
            // No GC.SuppressFinalize call follows, so the finalizer still runs later, finds
            // IntPtr.Zero and does nothing.
            this._pointer = IntPtr.Zero;
        }
        /// <summary>
        /// @return the activePrinciple
        /// </summary>
        public string ActivePrinciple {
            // Marshal.PtrToStringAnsi copies bytes up to the first null into a new managed string
            // using the system ANSI code page, and returns null if the export returns IntPtr.Zero.
            // The other string properties take the same path.
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getActivePrinciple(_pointer));
            }
        }
        /// <summary>
        /// @return the cip
        /// </summary>
        public string Cip {
            // A zero pointer from the export gives null rather than an empty string, so callers
            // comparing Cip must allow for null.
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getCip(_pointer));
            }
        }
        /// <summary>
        /// @return the companyHolders
        /// </summary>
        public string CompanyHolders {
            // Every read allocates a new managed string, so reading this in a loop repeats both
            // the native call and the copy.
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getCompanyHolders(_pointer));
            }
        }
        /// <summary>
        /// @return the companyOwner
        /// </summary>
        public string CompanyOwner {
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getCompanyOwner(_pointer));
            }
        }
        /// <summary>
        /// @return the dispensationPlace
        /// </summary>
        public DispensationPlace DispensationPlace {
            // The native value becomes DispensationPlace without a range check, so a number with
            // no named member still comes back as that enum type. A switch over it needs a default
            // branch.
            get {
                return SearchResultPackDTO_getDispensationPlace(_pointer);
            }
        }
        /// <summary>
        /// @return the een
        /// </summary>
        public string Een {
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getEen(_pointer));
            }
        }
        /// <summary>
        /// @return the genericType
        /// </summary>
        public GenericType GenericType {
            // Same unchecked enum pass-through as DispensationPlace.
            get {
                return SearchResultPackDTO_getGenericType(_pointer);
            }
        }
        /// <summary>
        /// @return the id
        /// </summary>
        public int Id {
            // Returned exactly as the export gives it. Nothing here validates it, so a zero or
            // negative id reaches callers unchanged.
            get {
                return SearchResultPackDTO_getId(_pointer);
            }
        }
        /// <summary>
        /// @return the listType
        /// </summary>
        public ListType List {
            get {
                return SearchResultPackDTO_getList(_pointer);
            }
        }
        /// <summary>
        /// @return the marketStatus
        /// </summary>
        public MarketStatus MarketStatus {
            get {
                return SearchResultPackDTO_getMarketStatus(_pointer);
            }
        }
        /// <summary>
        /// @return the name
        /// </summary>
        public string Name {
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getName(_pointer));
            }
        }
        /// <summary>
        /// @return the pricePerDose
        /// </summary>
        public float PricePerDose {
            // Single precision carries about seven significant decimal digits. The price here is
            // therefore the nearest float rather than an exact decimal amount, and equality tests
            // on it can fail.
            get {
                return SearchResultPackDTO_getPricePerDose(_pointer);
            }
        }
        /// <summary>
        /// @return the productId
        /// </summary>
        public int ProductId {
            get {
                return SearchResultPackDTO_getProductId(_pointer);
            }
        }
        /// <summary>
        /// @return the productType
        /// </summary>
        public ProductType ProductType {
            get {
                return SearchResultPackDTO_getProductType(_pointer);
            }
        }
        /// <summary>
        /// @return the publicPrice
        /// </summary>
        public float PublicPrice {
            // Same float pass-through as PricePerDose, with no rounding applied in this class.
            get {
                return SearchResultPackDTO_getPublicPrice(_pointer);
            }
        }
        /// <summary>
        /// @return the refundingBase
        /// </summary>
        public float RefundingBase {
            get {
                return SearchResultPackDTO_getRefundingBase(_pointer);
            }
        }
        /// <summary>
        /// @return the refundingRate
        /// </summary>
        public RefundRate RefundingRate {
            // RefundingRate, RefundingRatePercentage and RefundingRateValue each make their own
            // native call. Reading all three takes three calls, and they are not fetched as one
            // snapshot.
            get {
                return SearchResultPackDTO_getRefundingRate(_pointer);
            }
        }
        /// <summary>
        /// @return the refundingRatePercentage
        /// </summary>
        public int RefundingRatePercentage {
            // Plain int from the export; nothing here limits it to a 0 to 100 range.
            get {
                return SearchResultPackDTO_getRefundingRatePercentage(_pointer);
            }
        }
        /// <summary>
        /// @return the refundingRateValue
        /// </summary>
        public string RefundingRateValue {
            // Uses the same null-aware ANSI copy as the other text properties.
            get {
                return Marshal.PtrToStringAnsi(SearchResultPackDTO_getRefundingRateValue(_pointer));
            }
        }
        /// <summary>
        /// @return the deliveryRestrictedToHospital
        /// </summary>
        public bool DeliveryRestrictedToHospital {
            get {
                // char is unsigned, so the comparison with '\0' is true for any non-zero value. A
                // native 1 or 255 gives true, and only 0 gives false.
                return SearchResultPackDTO_isDeliveryRestrictedToHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the drugInSport
        /// </summary>
        public bool DrugInSport {
            get {
                // Same zero test as DeliveryRestrictedToHospital.
                return SearchResultPackDTO_isDrugInSport(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedByHospital
        /// </summary>
        public bool InitiallyPrescribedByHospital {
            get {
                // Read through a separate export from PrescribedByHospital. The two flags are
                // independent, and no rule here ties one to the other.
                return SearchResultPackDTO_isInitiallyPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the initiallyPrescribedBySpecialist
        /// </summary>
        public bool InitiallyPrescribedBySpecialist {
            get {
                // Same zero test. It is paired with PrescribedBySpecialist only by name, not by
                // any check in this class.
                return SearchResultPackDTO_isInitiallyPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedByHospital
        /// </summary>
        public bool PrescribedByHospital {
            get {
                return SearchResultPackDTO_isPrescribedByHospital(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the prescribedBySpecialist
        /// </summary>
        public bool PrescribedBySpecialist {
            get {
                return SearchResultPackDTO_isPrescribedBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the renewalBySpecialist
        /// </summary>
        public bool RenewalBySpecialist {
            get {
                return SearchResultPackDTO_isRenewalBySpecialist(_pointer) > '\0';
            }
        }
        /// <summary>
        /// @return the specificMonitoring
        /// </summary>
        public bool SpecificMonitoring {
            get {
                return SearchResultPackDTO_isSpecificMonitoring(_pointer) > '\0';
            }
        }
    }
}
