/*
 * Wraps native prescription, price-range and product records owned by dorroro.dll in managed
 * classes that hold only the native handle in _pointer, inherited from DalverexBean. Each property
 * forwards that handle to one exported getter and converts the result: a handle becomes a new
 * wrapper or null when zero, a char flag becomes a bool, an ANSI string is read with Marshal, and
 * a seconds count becomes a DateTime. Each list class hands its native getItem, getCount and
 * release functions to AbstractDalverexList and supplies GetInstance to wrap item handles. Native
 * memory is freed either by an explicit Dispose or by the finalizer when the handle is still
 * non-zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DorroRo.Domain
{

	/// <summary>
	/// Read-only view of one native prescription line cost. Every property calls into dorroro.dll
	/// on each access, so values are never cached. The instance must not be read after Dispose.
	/// </summary>
	public class PrescriptionLineCost : DalverexBean
	{
		/// <summary>
		/// The native getter returns a double here, while the price getters further down return
		/// float.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getDose")]
		internal static extern double PrescriptionLineCost_getDose(IntPtr instance);

		/// <summary>
		/// Returns a native handle for the summarized drug. Zero means the line has no drug, and
		/// the Drug property turns that into null.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getDrug")]
		internal static extern IntPtr PrescriptionLineCost_getDrug(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getDur")]
		internal static extern int PrescriptionLineCost_getDur(IntPtr instance);

		/// <summary>
		/// The native integer is marshalled straight into DurationType with no range check. Values
		/// outside the declared members pass through unchanged.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getDurUnit")]
		internal static extern DurationType PrescriptionLineCost_getDurUnit(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getPosologyFrequency")]
		internal static extern PosologyFrequencyType PrescriptionLineCost_getPosologyFrequency(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getPriceRange")]
		internal static extern IntPtr PrescriptionLineCost_getPriceRange(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_getUnit")]
		internal static extern IntPtr PrescriptionLineCost_getUnit(IntPtr instance);

		/// <summary>
		/// Frees the native line cost behind the handle. Both Dispose and the finalizer call it.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionLineCost_release")]
		internal static extern void PrescriptionLineCost_release(IntPtr list);

		/// <summary>
		/// Only stores the handle through the base constructor. No native call is made until a
		/// property is read.
		/// </summary>
		internal PrescriptionLineCost(IntPtr pointer) : base(pointer)
		{
		}

		/// <summary>
		/// Runs on the finalizer thread. After Dispose has zeroed the handle, the check makes this
		/// a no-op, so the same handle is not released a second time.
		/// </summary>
		~PrescriptionLineCost()
		{
			if (_pointer != IntPtr.Zero) {
				PrescriptionLineCost_release(_pointer);
			}
		}

		/// <summary>
		/// Releases first, then zeroes the handle. The finalizer tests for zero, so it skips a
		/// handle that has already been released. Any property read after this passes a zero handle
		/// to the native getter.
		/// </summary>
		public void Dispose()
		{
			PrescriptionLineCost_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Double Dose
		{
			// Each read is a fresh native call, so reading Dose twice makes two calls into the
			// library.
			get { return PrescriptionLineCost_getDose(_pointer); }
		}

		public SummarizedDrug Drug
		{
			// Each read builds a new SummarizedDrug around the returned handle, so two reads give
			// two distinct wrapper objects, each with its own finalizer. A zero handle yields null
			// instead of a wrapper.
			get { IntPtr p = PrescriptionLineCost_getDrug(_pointer); return p != IntPtr.Zero ? new SummarizedDrug(p) : null; }
		}

		public int Dur
		{
			// The raw count only has a meaning together with DurUnit. Callers must read both to
			// interpret a duration.
			get { return PrescriptionLineCost_getDur(_pointer); }
		}

		public DurationType DurUnit
		{
			get { return PrescriptionLineCost_getDurUnit(_pointer); }
		}

		public PosologyFrequencyType PosologyFrequency
		{
			get { return PrescriptionLineCost_getPosologyFrequency(_pointer); }
		}

		public PriceRange PriceRange
		{
			// Follows the same zero-to-null rule as Drug. A non-zero result is wrapped in a new
			// PriceRange whose MinPrice and MaxPrice are read lazily.
			get { IntPtr p = PrescriptionLineCost_getPriceRange(_pointer); return p != IntPtr.Zero ? new PriceRange(p) : null; }
		}

		public String Unit
		{
			// PtrToStringAnsi returns null for a zero pointer and otherwise reads bytes up to the
			// first null terminator.
			get { return Marshal.PtrToStringAnsi(PrescriptionLineCost_getUnit(_pointer)); }
		}
	}

	/// <summary>
	/// A typed list of line costs. The base class receives the three native list functions, and
	/// this class only decides how an item handle is wrapped.
	/// </summary>
	public class PrescriptionLineCostList : AbstractDalverexList<PrescriptionLineCost>
	{
		[DllImport("dorroro.dll", EntryPoint = "PrescriptionLineCostList_getItem")]
		internal static extern IntPtr PrescriptionLineCostList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "PrescriptionLineCostList_getCount")]
		internal static extern Int32 PrescriptionLineCostList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "PrescriptionLineCostList_release")]
		internal static extern void PrescriptionLineCostList_release(IntPtr list);

		/// <summary>
		/// The native getItem, getCount and release functions are passed in this order. The base
		/// list depends on that order to match each delegate to its role.
		/// </summary>
		internal PrescriptionLineCostList(IntPtr pointer) : base(pointer, PrescriptionLineCostList_getItem, PrescriptionLineCostList_getCount, PrescriptionLineCostList_release)
		{
		}
		/// <summary>
		/// Creates a new PrescriptionLineCost for the given item handle on every call. No instance
		/// is cached per index.
		/// </summary>
		internal override PrescriptionLineCost GetInstance(IntPtr value)
		{
			return new PrescriptionLineCost(value);
		}
	}

	/// <summary>
	/// Exposes a duration, two specialist lists and seven hospital or specialist flags of one
	/// native prescription mode. The lifetime rules are the same as for PrescriptionLineCost.
	/// </summary>
	public class PrescriptionMode : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_getDuration")]
		internal static extern int PrescriptionMode_getDuration(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_getDurationUnit")]
		internal static extern UnitType PrescriptionMode_getDurationUnit(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_getSpecialistCenterList")]
		internal static extern IntPtr PrescriptionMode_getSpecialistCenterList(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_getSpecialistList")]
		internal static extern IntPtr PrescriptionMode_getSpecialistList(IntPtr instance);

		/// <summary>
		/// The flag getters return a single char. The properties below treat any non-zero value as
		/// true.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isDeliveryRestrictedToHospital")]
		internal static extern Char PrescriptionMode_isDeliveryRestrictedToHospital(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isInitiallyPrescribedByHospital")]
		internal static extern Char PrescriptionMode_isInitiallyPrescribedByHospital(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isInitiallyPrescribedBySpecialist")]
		internal static extern Char PrescriptionMode_isInitiallyPrescribedBySpecialist(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isPrescribedByHospital")]
		internal static extern Char PrescriptionMode_isPrescribedByHospital(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isPrescribedBySpecialist")]
		internal static extern Char PrescriptionMode_isPrescribedBySpecialist(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isRenewalBySpecialist")]
		internal static extern Char PrescriptionMode_isRenewalBySpecialist(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_isSpecificMonitoring")]
		internal static extern Char PrescriptionMode_isSpecificMonitoring(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PrescriptionMode_release")]
		internal static extern void PrescriptionMode_release(IntPtr list);

		/// <summary>
		/// Only stores the handle, exactly like the other bean constructors.
		/// </summary>
		internal PrescriptionMode(IntPtr pointer) : base(pointer)
		{
		}

		/// <summary>
		/// Skips the release when Dispose has already zeroed the handle.
		/// </summary>
		~PrescriptionMode()
		{
			if (_pointer != IntPtr.Zero) {
				PrescriptionMode_release(_pointer);
			}
		}

		public void Dispose()
		{
			// The release-then-zero order matches PrescriptionLineCost.Dispose, and it is what
			// lets the finalizer skip this handle later.
			PrescriptionMode_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public int Duration
		{
			get { return PrescriptionMode_getDuration(_pointer); }
		}

		public UnitType DurationUnit
		{
			// The duration unit is typed as UnitType, whereas PrescriptionLineCost uses
			// DurationType for its unit.
			get { return PrescriptionMode_getDurationUnit(_pointer); }
		}

		public SpecialistCenterList SpecialistCenterList
		{
			// Unlike the single-object getters, the returned handle is wrapped without a zero
			// check. This property therefore always returns a SpecialistCenterList object, never
			// null.
			get { return new SpecialistCenterList(PrescriptionMode_getSpecialistCenterList(_pointer)); }
		}

		public SpecialistList SpecialistList
		{
			// Also wraps without a zero check, and it builds a new SpecialistList on each read.
			get { return new SpecialistList(PrescriptionMode_getSpecialistList(_pointer)); }
		}

		public Boolean DeliveryRestrictedToHospital
		{
			// The comparison maps the native char to bool. For example, a returned 1 or any other
			// non-zero code gives true, and 0 gives false. The other six flags below follow the
			// same rule.
			get { return PrescriptionMode_isDeliveryRestrictedToHospital(_pointer) > (char) 0; }
		}

		public Boolean InitiallyPrescribedByHospital
		{
			get { return PrescriptionMode_isInitiallyPrescribedByHospital(_pointer) > (char) 0; }
		}

		public Boolean InitiallyPrescribedBySpecialist
		{
			get { return PrescriptionMode_isInitiallyPrescribedBySpecialist(_pointer) > (char) 0; }
		}

		public Boolean PrescribedByHospital
		{
			get { return PrescriptionMode_isPrescribedByHospital(_pointer) > (char) 0; }
		}

		public Boolean PrescribedBySpecialist
		{
			get { return PrescriptionMode_isPrescribedBySpecialist(_pointer) > (char) 0; }
		}

		public Boolean RenewalBySpecialist
		{
			get { return PrescriptionMode_isRenewalBySpecialist(_pointer) > (char) 0; }
		}

		public Boolean SpecificMonitoring
		{
			get { return PrescriptionMode_isSpecificMonitoring(_pointer) > (char) 0; }
		}
	}

	public class PrescriptionModeList : AbstractDalverexList<PrescriptionMode>
	{
		[DllImport("dorroro.dll", EntryPoint = "PrescriptionModeList_getItem")]
		internal static extern IntPtr PrescriptionModeList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "PrescriptionModeList_getCount")]
		internal static extern Int32 PrescriptionModeList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "PrescriptionModeList_release")]
		internal static extern void PrescriptionModeList_release(IntPtr list);

		internal PrescriptionModeList(IntPtr pointer) : base(pointer, PrescriptionModeList_getItem, PrescriptionModeList_getCount, PrescriptionModeList_release)
		{
		}
		internal override PrescriptionMode GetInstance(IntPtr value)
		{
			return new PrescriptionMode(value);
		}
	}

	/// <summary>
	/// Holds a minimum and a maximum price as floats read from native code. Nothing here checks
	/// that MinPrice does not exceed MaxPrice.
	/// </summary>
	public class PriceRange : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "PriceRange_getMaxPrice")]
		internal static extern float PriceRange_getMaxPrice(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PriceRange_getMinPrice")]
		internal static extern float PriceRange_getMinPrice(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "PriceRange_release")]
		internal static extern void PriceRange_release(IntPtr list);

		internal PriceRange(IntPtr pointer) : base(pointer)
		{
		}

		~PriceRange()
		{
			if (_pointer != IntPtr.Zero) {
				PriceRange_release(_pointer);
			}
		}

		/// <summary>
		/// Same release-then-zero sequence as the other Dispose methods, so the finalizer will not
		/// release the handle again.
		/// </summary>
		public void Dispose()
		{
			PriceRange_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public float MaxPrice
		{
			// Each read is a separate native call. Reading MinPrice and MaxPrice therefore takes
			// two calls, and the two values are not read as one snapshot.
			get { return PriceRange_getMaxPrice(_pointer); }
		}

		public float MinPrice
		{
			get { return PriceRange_getMinPrice(_pointer); }
		}
	}

	/// <summary>
	/// A typed list of price ranges that wraps each item handle in a new PriceRange.
	/// </summary>
	public class PriceRangeList : AbstractDalverexList<PriceRange>
	{
		[DllImport("dorroro.dll", EntryPoint = "PriceRangeList_getItem")]
		internal static extern IntPtr PriceRangeList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "PriceRangeList_getCount")]
		internal static extern Int32 PriceRangeList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "PriceRangeList_release")]
		internal static extern void PriceRangeList_release(IntPtr list);

		internal PriceRangeList(IntPtr pointer) : base(pointer, PriceRangeList_getItem, PriceRangeList_getCount, PriceRangeList_release)
		{
		}
		internal override PriceRange GetInstance(IntPtr value)
		{
			return new PriceRange(value);
		}
	}

	/// <summary>
	/// The largest bean in this file. It exposes product identifiers, labels, prices, dates, flags
	/// and enum-typed classifications, and every value is read from the native product on demand.
	/// </summary>
	public class Product : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getAmmType")]
		internal static extern AmmType Product_getAmmType(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getAmmTypeLabel")]
		internal static extern IntPtr Product_getAmmTypeLabel(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getCis")]
		internal static extern IntPtr Product_getCis(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getCommonNameGroupId")]
		internal static extern int Product_getCommonNameGroupId(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getDispensationPlace")]
		internal static extern DispensationPlace Product_getDispensationPlace(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getDivisibilityValue")]
		internal static extern int Product_getDivisibilityValue(IntPtr instance);

		/// <summary>
		/// Like the other Char getters, this one returns a native flag that the DrugInSport
		/// property compares with zero.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getDrugInSport")]
		internal static extern Char Product_getDrugInSport(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getFlavor")]
		internal static extern IntPtr Product_getFlavor(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getGenericType")]
		internal static extern GenericType Product_getGenericType(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getId")]
		internal static extern int Product_getId(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getList")]
		internal static extern ListType Product_getList(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getListValue")]
		internal static extern IntPtr Product_getListValue(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getMarketStatus")]
		internal static extern MarketStatus Product_getMarketStatus(IntPtr instance);

		/// <summary>
		/// The UCD range prices are separate float getters. They are unrelated to the PriceRange
		/// wrapper used by PrescriptionLineCost.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getMaxUcdRangePrice")]
		internal static extern float Product_getMaxUcdRangePrice(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getMidwife")]
		internal static extern Char Product_getMidwife(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getMinUcdRangePrice")]
		internal static extern float Product_getMinUcdRangePrice(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getName")]
		internal static extern IntPtr Product_getName(IntPtr instance);

		/// <summary>
		/// Both date getters return a signed count of seconds. OffMarketDate and OnMarketDate
		/// convert that count relative to the Unix epoch.
		/// </summary>
		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getOffMarketDate")]
		internal static extern long Product_getOffMarketDate(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getOnMarketDate")]
		internal static extern long Product_getOnMarketDate(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getPerVolume")]
		internal static extern IntPtr Product_getPerVolume(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getPerVolumeUnit")]
		internal static extern IntPtr Product_getPerVolumeUnit(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getPrescriptionName")]
		internal static extern IntPtr Product_getPrescriptionName(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getRefundingRate")]
		internal static extern RefundRate Product_getRefundingRate(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getRefundingRatePercentage")]
		internal static extern int Product_getRefundingRatePercentage(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getRefundingRateValue")]
		internal static extern IntPtr Product_getRefundingRateValue(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getSafetyAlert")]
		internal static extern Char Product_getSafetyAlert(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getType")]
		internal static extern ProductType Product_getType(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_getVigilance")]
		internal static extern Vigilance Product_getVigilance(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_isExceptional")]
		internal static extern Char Product_isExceptional(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_isWithoutPrescr")]
		internal static extern Char Product_isWithoutPrescr(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "Product_release")]
		internal static extern void Product_release(IntPtr list);

		internal Product(IntPtr pointer) : base(pointer)
		{
		}

		/// <summary>
		/// Releases the product handle only if Dispose has not already zeroed it.
		/// </summary>
		~Product()
		{
			if (_pointer != IntPtr.Zero) {
				Product_release(_pointer);
			}
		}

		/// <summary>
		/// After this call, every property passes a zero handle to its native getter.
		/// </summary>
		public void Dispose()
		{
			Product_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public AmmType AmmType
		{
			get { return Product_getAmmType(_pointer); }
		}

		public String AmmTypeLabel
		{
			// The label comes back as an ANSI string and is converted with PtrToStringAnsi, so a
			// zero pointer yields null.
			get { return Marshal.PtrToStringAnsi(Product_getAmmTypeLabel(_pointer)); }
		}

		public String Cis
		{
			get { return Marshal.PtrToStringAnsi(Product_getCis(_pointer)); }
		}

		public int CommonNameGroupId
		{
			get { return Product_getCommonNameGroupId(_pointer); }
		}

		public DispensationPlace DispensationPlace
		{
			get { return Product_getDispensationPlace(_pointer); }
		}

		public int DivisibilityValue
		{
			get { return Product_getDivisibilityValue(_pointer); }
		}

		public Boolean DrugInSport
		{
			// Any non-zero char counts as true.
			get { return Product_getDrugInSport(_pointer) > (char) 0; }
		}

		public String Flavor
		{
			get { return Marshal.PtrToStringAnsi(Product_getFlavor(_pointer)); }
		}

		public GenericType GenericType
		{
			get { return Product_getGenericType(_pointer); }
		}

		public int Id
		{
			get { return Product_getId(_pointer); }
		}

		public ListType List
		{
			// The property is named List but returns the ListType enum value, not a collection.
			get { return Product_getList(_pointer); }
		}

		public String ListValue
		{
			// ListValue is a separate native string that accompanies the List enum.
			get { return Marshal.PtrToStringAnsi(Product_getListValue(_pointer)); }
		}

		public MarketStatus MarketStatus
		{
			get { return Product_getMarketStatus(_pointer); }
		}

		public float MaxUcdRangePrice
		{
			get { return Product_getMaxUcdRangePrice(_pointer); }
		}

		public Boolean Midwife
		{
			get { return Product_getMidwife(_pointer) > (char) 0; }
		}

		public float MinUcdRangePrice
		{
			get { return Product_getMinUcdRangePrice(_pointer); }
		}

		public String Name
		{
			get { return Marshal.PtrToStringAnsi(Product_getName(_pointer)); }
		}

		public DateTime OffMarketDate
		{
			// A value of 0 is the sentinel for "no date" and gives default(DateTime), not the
			// epoch itself. Any other value is added as seconds to the Unix epoch in UTC: for
			// example, 86400 gives one day after the epoch, and a negative value gives a time
			// before it. The result keeps DateTimeKind.Utc.
			get { long p = Product_getOffMarketDate(_pointer); return p != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(p) : new DateTime(); }
		}

		public DateTime OnMarketDate
		{
			// Uses the same conversion as OffMarketDate. A return of 0 gives default(DateTime),
			// whose Kind is Unspecified rather than Utc.
			get { long p = Product_getOnMarketDate(_pointer); return p != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(p) : new DateTime(); }
		}

		public String PerVolume
		{
			get { return Marshal.PtrToStringAnsi(Product_getPerVolume(_pointer)); }
		}

		public String PerVolumeUnit
		{
			get { return Marshal.PtrToStringAnsi(Product_getPerVolumeUnit(_pointer)); }
		}

		public String PrescriptionName
		{
			get { return Marshal.PtrToStringAnsi(Product_getPrescriptionName(_pointer)); }
		}

		/// <summary>
		/// Three getters describe the refund: this enum, an integer percentage and a string value.
		/// Each is fetched by its own native call.
		/// </summary>
		public RefundRate RefundingRate
		{
			get { return Product_getRefundingRate(_pointer); }
		}

		public int RefundingRatePercentage
		{
			get { return Product_getRefundingRatePercentage(_pointer); }
		}

		public String RefundingRateValue
		{
			get { return Marshal.PtrToStringAnsi(Product_getRefundingRateValue(_pointer)); }
		}

		public Boolean SafetyAlert
		{
			// A non-zero native char gives true.
			get { return Product_getSafetyAlert(_pointer) > (char) 0; }
		}

		public ProductType Type
		{
			get { return Product_getType(_pointer); }
		}

		public Vigilance Vigilance
		{
			get { return Product_getVigilance(_pointer); }
		}

		public Boolean Exceptional
		{
			get { return Product_isExceptional(_pointer) > (char) 0; }
		}

		public Boolean WithoutPrescr
		{
			get { return Product_isWithoutPrescr(_pointer) > (char) 0; }
		}
	}

	/// <summary>
	/// A typed list of products that wraps each item handle in a new Product.
	/// </summary>
	public class ProductList : AbstractDalverexList<Product>
	{
		[DllImport("dorroro.dll", EntryPoint = "ProductList_getItem")]
		internal static extern IntPtr ProductList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "ProductList_getCount")]
		internal static extern Int32 ProductList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "ProductList_release")]
		internal static extern void ProductList_release(IntPtr list);

		internal ProductList(IntPtr pointer) : base(pointer, ProductList_getItem, ProductList_getCount, ProductList_release)
		{
		}
		/// <summary>
		/// Returns a new Product around the handle. That wrapper's finalizer will later call
		/// Product_release on it.
		/// </summary>
		internal override Product GetInstance(IntPtr value)
		{
			return new Product(value);
		}
	}

	/// <summary>
	/// Pairs one product with an AldAtcList, and fetches both halves from native code on each
	/// access.
	/// </summary>
	public class ProductAldAtcListCouple : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAldAtcListCouple_getAldAtcList")]
		internal static extern IntPtr ProductAldAtcListCouple_getAldAtcList(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAldAtcListCouple_getProduct")]
		internal static extern IntPtr ProductAldAtcListCouple_getProduct(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAldAtcListCouple_release")]
		internal static extern void ProductAldAtcListCouple_release(IntPtr list);

		internal ProductAldAtcListCouple(IntPtr pointer) : base(pointer)
		{
		}

		~ProductAldAtcListCouple()
		{
			if (_pointer != IntPtr.Zero) {
				ProductAldAtcListCouple_release(_pointer);
			}
		}

		public void Dispose()
		{
			ProductAldAtcListCouple_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public AldAtcList AldAtcList
		{
			// Wraps the list handle without a zero check, so this property never returns null.
			get { return new AldAtcList(ProductAldAtcListCouple_getAldAtcList(_pointer)); }
		}

		public Product Product
		{
			// Returns null when the native side gives a zero product handle.
			get { IntPtr p = ProductAldAtcListCouple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
		}
	}

	public class ProductAldAtcListCoupleList : AbstractDalverexList<ProductAldAtcListCouple>
	{
		[DllImport("dorroro.dll", EntryPoint = "ProductAldAtcListCoupleList_getItem")]
		internal static extern IntPtr ProductAldAtcListCoupleList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "ProductAldAtcListCoupleList_getCount")]
		internal static extern Int32 ProductAldAtcListCoupleList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "ProductAldAtcListCoupleList_release")]
		internal static extern void ProductAldAtcListCoupleList_release(IntPtr list);

		internal ProductAldAtcListCoupleList(IntPtr pointer) : base(pointer, ProductAldAtcListCoupleList_getItem, ProductAldAtcListCoupleList_getCount, ProductAldAtcListCoupleList_release)
		{
		}
		internal override ProductAldAtcListCouple GetInstance(IntPtr value)
		{
			return new ProductAldAtcListCouple(value);
		}
	}

	/// <summary>
	/// Links a product to three Allergy handles, a Molecule and an integer Id. Every object-valued
	/// property returns null for a zero handle.
	/// </summary>
	public class ProductAllergyCouple : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getAllergy")]
		internal static extern IntPtr ProductAllergyCouple_getAllergy(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getAllergyLinked")]
		internal static extern IntPtr ProductAllergyCouple_getAllergyLinked(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getAllergyPatient")]
		internal static extern IntPtr ProductAllergyCouple_getAllergyPatient(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getId")]
		internal static extern int ProductAllergyCouple_getId(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getMolecule")]
		internal static extern IntPtr ProductAllergyCouple_getMolecule(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_getProduct")]
		internal static extern IntPtr ProductAllergyCouple_getProduct(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductAllergyCouple_release")]
		internal static extern void ProductAllergyCouple_release(IntPtr list);

		internal ProductAllergyCouple(IntPtr pointer) : base(pointer)
		{
		}

		~ProductAllergyCouple()
		{
			if (_pointer != IntPtr.Zero) {
				ProductAllergyCouple_release(_pointer);
			}
		}

		public void Dispose()
		{
			ProductAllergyCouple_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Allergy Allergy
		{
			// Allergy, AllergyLinked and AllergyPatient call three different native getters. All
			// three are wrapped in the same Allergy type.
			get { IntPtr p = ProductAllergyCouple_getAllergy(_pointer); return p != IntPtr.Zero ? new Allergy(p) : null; }
		}

		public Allergy AllergyLinked
		{
			get { IntPtr p = ProductAllergyCouple_getAllergyLinked(_pointer); return p != IntPtr.Zero ? new Allergy(p) : null; }
		}

		public Allergy AllergyPatient
		{
			get { IntPtr p = ProductAllergyCouple_getAllergyPatient(_pointer); return p != IntPtr.Zero ? new Allergy(p) : null; }
		}

		public int Id
		{
			get { return ProductAllergyCouple_getId(_pointer); }
		}

		public Molecule Molecule
		{
			// Follows the same zero-to-null rule as the allergy properties.
			get { IntPtr p = ProductAllergyCouple_getMolecule(_pointer); return p != IntPtr.Zero ? new Molecule(p) : null; }
		}

		public Product Product
		{
			get { IntPtr p = ProductAllergyCouple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
		}
	}

	/// <summary>
	/// A typed list of product–allergy couples that wraps each item handle in a new
	/// ProductAllergyCouple.
	/// </summary>
	public class ProductAllergyCoupleList : AbstractDalverexList<ProductAllergyCouple>
	{
		[DllImport("dorroro.dll", EntryPoint = "ProductAllergyCoupleList_getItem")]
		internal static extern IntPtr ProductAllergyCoupleList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll", EntryPoint = "ProductAllergyCoupleList_getCount")]
		internal static extern Int32 ProductAllergyCoupleList_getCount(IntPtr list);

		[DllImport("dorroro.dll", EntryPoint = "ProductAllergyCoupleList_release")]
		internal static extern void ProductAllergyCoupleList_release(IntPtr list);

		internal ProductAllergyCoupleList(IntPtr pointer) : base(pointer, ProductAllergyCoupleList_getItem, ProductAllergyCoupleList_getCount, ProductAllergyCoupleList_release)
		{
		}
		internal override ProductAllergyCouple GetInstance(IntPtr value)
		{
			return new ProductAllergyCouple(value);
		}
	}

	/// <summary>
	/// Pairs a product with a ProductBiosimilarType enum value. Both are read from the native
	/// couple on each access.
	/// </summary>
	public class ProductBiosimilarTypeCouple : DalverexBean
	{
		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductBiosimilarTypeCouple_getProduct")]
		internal static extern IntPtr ProductBiosimilarTypeCouple_getProduct(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductBiosimilarTypeCouple_getProductBiosimilarType")]
		internal static extern ProductBiosimilarType ProductBiosimilarTypeCouple_getProductBiosimilarType(IntPtr instance);

		[DllImportAttribute("dorroro.dll", EntryPoint = "ProductBiosimilarTypeCouple_release")]
		internal static extern void ProductBiosimilarTypeCouple_release(IntPtr list);

		internal ProductBiosimilarTypeCouple(IntPtr pointer) : base(pointer)
		{
		}

		~ProductBiosimilarTypeCouple()
		{
			if (_pointer != IntPtr.Zero) {
				ProductBiosimilarTypeCouple_release(_pointer);
			}
		}

		public void Dispose()
		{
			ProductBiosimilarTypeCouple_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Product Product
		{
			get { IntPtr p = ProductBiosimilarTypeCouple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
		}

		public ProductBiosimilarType ProductBiosimilarType
		{
			// The enum is returned as marshalled from native code and is not range-checked.
			get { return ProductBiosimilarTypeCouple_getProductBiosimilarType(_pointer); }
		}
	}
}
