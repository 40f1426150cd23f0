/*
 * Exposes one native pack record from dorroro.dll as a read-only managed object. The class holds
 * no data of its own beyond the native pointer in _pointer. Every property calls the matching
 * exported getter with that pointer and converts the result: string pointers become managed
 * strings, char flags become bools, and long timestamps become DateTime values. The native object
 * is released either by Dispose, which also zeroes the pointer, or later by the finalizer if the
 * pointer is still nonzero. Read properties before Dispose, because afterwards every getter
 * receives zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Only code in the same assembly can create an instance, because the constructor is internal.
    /// It wraps a pointer returned by the native library. That one pointer is the only state shared
    /// by the getters, Dispose and the finalizer.
    /// </summary>
    public class Pack : DalverexBean
    {
        /// <summary>
        /// Frees the native object behind a pack pointer. Dispose and the finalizer both call it,
        /// and each wrapper calls it for its own pointer.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern void Pack_release(IntPtr list);

        /// <summary>
        /// Getters that return an enum hand back the native integer cast straight to the managed
        /// enum. A value with no matching member still comes through, so do not assume the result
        /// is a defined member.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern ActCode Pack_getActCode(IntPtr instance);
        /// <summary>
        /// Getters typed IntPtr return the address of a native string. The matching property reads
        /// it as a null-terminated ANSI string.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getActCodeValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getCip13(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getCip(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getCis(IntPtr instance);
        /// <summary>
        /// Flag getters return a char, and the bool properties below test it against zero.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern char Pack_getCommunityAgrement(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern DispensationPlace Pack_getDispensationPlace(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getDivisibilityValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getDose(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getDoseUnit(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getDoseUnitId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_getDrugInSport(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getEan(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern GenericType Pack_getGenericType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern ListType Pack_getList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getListValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getManufacturerPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern MarketStatus Pack_getMarketStatus(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern PrescriptionDuration Pack_getMaxPrescriptionDuration(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getName(IntPtr instance);
        /// <summary>
        /// Both market dates come back as a count of seconds from the Unix epoch. OffMarketDate and
        /// OnMarketDate convert them, and zero has its own case there.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern long Pack_getOffMarketDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern long Pack_getOnMarketDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getPharmacistPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getPrescriptionName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getPricePerDose(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getProductId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getPublicPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getRefundingBase(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern RefundRate Pack_getRefundingRate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getRefundingRatePercentage(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getRefundingRateValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_getSafetyAlert(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Pack_getShortName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getSubstitutePackageId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_getTfr(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern ProductType Pack_getType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getUcdPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Pack_getUcdQuantity(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern VatRate Pack_getVatRate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float Pack_getVatRateValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_isNarcoticPrescription(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_isOnFreeAccess(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_isOtc(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char Pack_isWithoutPrescr(IntPtr instance);

        /// <summary>
        /// No zero check is made here. Whatever pointer is passed will later be handed to
        /// Pack_release by Dispose, or by the finalizer if it is nonzero.
        /// </summary>
        internal Pack(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Runs on the finalizer thread when the wrapper is collected. The zero check skips the
        /// release once Dispose has already run.
        /// </summary>
        ~Pack()
        {
            if (_pointer != IntPtr.Zero)
            {
                Pack_release(_pointer);
            }
        }

        /// <summary>
        /// Hides the base Dispose with new, so a call through a DalverexBean reference does not run
        /// this release. After this, the pointer is zero and any property read passes zero to the
        /// native getters.
        /// </summary>
        public new void Dispose()
        {
            Pack_release(this._pointer);
            // Zeroing the pointer keeps the finalizer from releasing the same native object a
            // second time.
            this._pointer = IntPtr.Zero;
        }
        /// <summary>
        /// Each property makes a fresh native call on every read and nothing is cached. Reading a
        /// value twice means two calls across the interop boundary.
        /// </summary>
        public ActCode ActCode => Pack_getActCode(_pointer);
        public String ActCodeValue
        {
            get
            {
                // PtrToStringAnsi copies the bytes up to the first zero byte into a new managed
                // string. It returns null when the getter returns a zero pointer. Every string
                // property below follows the same pattern.
                return Marshal.PtrToStringAnsi(Pack_getActCodeValue(_pointer));
            }

        }
        public String Cip13
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getCip13(_pointer));
            }

        }
        public String Cip
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getCip(_pointer));
            }

        }
        public String Cis
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getCis(_pointer));
            }

        }
        public bool CommunityAgrement
        {
            get
            {
                return Pack_getCommunityAgrement(_pointer) > '\0';
            }

        }
        public DispensationPlace DispensationPlace => Pack_getDispensationPlace(_pointer);
        public int DivisibilityValue => Pack_getDivisibilityValue(_pointer);
        public String Dose
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getDose(_pointer));
            }

        }
        public String DoseUnit
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getDoseUnit(_pointer));
            }

        }
        public int DoseUnitId => Pack_getDoseUnitId(_pointer);
        public bool DrugInSport
        {
            get
            {
                return Pack_getDrugInSport(_pointer) > '\0';
            }

        }
        public String Ean
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getEan(_pointer));
            }

        }
        public GenericType GenericType => Pack_getGenericType(_pointer);
        public int Id => Pack_getId(_pointer);
        public ListType List => Pack_getList(_pointer);
        public String ListValue
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getListValue(_pointer));
            }

        }
        /// <summary>
        /// Prices come across as single-precision floats exactly as the native side returns them.
        /// No rounding or currency handling happens here.
        /// </summary>
        public float ManufacturerPrice => Pack_getManufacturerPrice(_pointer);
        public MarketStatus MarketStatus => Pack_getMarketStatus(_pointer);
        public PrescriptionDuration MaxPrescriptionDuration => Pack_getMaxPrescriptionDuration(_pointer);
        public String Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getName(_pointer));
            }

        }
        public DateTime OffMarketDate
        {
            get
            {
                // The value is added as seconds to midnight UTC at the Unix epoch. For example,
                // 86400 gives one day later at midnight UTC, and a negative value gives a date
                // before the epoch. If the result would fall outside DateTime's range, AddSeconds
                // throws ArgumentOutOfRangeException.
                Int64 millis = Pack_getOffMarketDate(_pointer);
                // Zero is treated as "no date" and yields default(DateTime), year 1 with Kind
                // Unspecified, not the epoch. Callers must test for that value, since a DateTime
                // cannot be null.
                if (millis != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(millis);
                }

                return new DateTime();
            }
        }
        public DateTime OnMarketDate
        {
            get
            {
                // Uses the same seconds-from-epoch conversion and the same zero rule as
                // OffMarketDate.
                Int64 millis = Pack_getOnMarketDate(_pointer);
                if (millis != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(millis);
                }

                return new DateTime();
            }
        }
        public float PharmacistPrice => Pack_getPharmacistPrice(_pointer);
        public String PrescriptionName
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getPrescriptionName(_pointer));
            }

        }
        public float PricePerDose => Pack_getPricePerDose(_pointer);
        public int ProductId => Pack_getProductId(_pointer);
        public float PublicPrice => Pack_getPublicPrice(_pointer);
        public float RefundingBase => Pack_getRefundingBase(_pointer);
        public RefundRate RefundingRate => Pack_getRefundingRate(_pointer);
        /// <summary>
        /// The refunding rate is exposed three ways, as the RefundRate enum, an int percentage and
        /// a string, each from its own native getter. Nothing here checks that the three agree.
        /// </summary>
        public int RefundingRatePercentage => Pack_getRefundingRatePercentage(_pointer);
        public String RefundingRateValue
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getRefundingRateValue(_pointer));
            }

        }
        public bool SafetyAlert
        {
            get
            {
                return Pack_getSafetyAlert(_pointer) > '\0';
            }

        }
        public String ShortName
        {
            get
            {
                return Marshal.PtrToStringAnsi(Pack_getShortName(_pointer));
            }

        }
        /// <summary>
        /// Comes back as a plain int id, not wrapped in a Pack. Finding the substitute pack is left
        /// to the caller.
        /// </summary>
        public int SubstitutePackageId => Pack_getSubstitutePackageId(_pointer);
        public bool Tfr
        {
            get
            {
                return Pack_getTfr(_pointer) > '\0';
            }

        }
        public ProductType Type => Pack_getType(_pointer);
        public float UcdPrice => Pack_getUcdPrice(_pointer);
        public int UcdQuantity => Pack_getUcdQuantity(_pointer);
        /// <summary>
        /// The VAT rate likewise comes both as an enum and as a float value, read by two separate
        /// native calls.
        /// </summary>
        public VatRate VatRate => Pack_getVatRate(_pointer);
        public float VatRateValue => Pack_getVatRateValue(_pointer);
        public bool NarcoticPrescription
        {
            get
            {
                return Pack_isNarcoticPrescription(_pointer) > '\0';
            }

        }
        public bool OnFreeAccess
        {
            get
            {
                return Pack_isOnFreeAccess(_pointer) > '\0';
            }

        }
        public bool Otc
        {
            get
            {
                return Pack_isOtc(_pointer) > '\0';
            }

        }
        public bool WithoutPrescr
        {
            get
            {
                return Pack_isWithoutPrescr(_pointer) > '\0';
            }

        }
    }
}
