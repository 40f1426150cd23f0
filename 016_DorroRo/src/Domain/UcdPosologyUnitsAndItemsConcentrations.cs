/*
 * Wraps two kinds of native record from dorroro.dll, each with a typed list. The first is a
 * posology-unit entry with its units, ratio, quantity and volume. The second is a record carrying
 * codes, prices, effective dates and flags, and it hands out UcdItemList and UcdPosologyUnitList
 * wrappers whose items are UcdItem and UcdPosologyUnit objects. Every getter calls into the native
 * library on each read: unit getters turn a zero pointer into null, and date getters convert
 * seconds since the Unix epoch into a UTC DateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
		/// <summary>
		/// Holds one posology-unit row, with four PosologyUnit getters that may return null and
		/// three float values read straight from native code.
		/// </summary>
		public class UcdPosologyUnit : DalverexBean
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnit_getDispensingUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnit_getPosologyUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdPosologyUnit_getRatioOfPosologyUnitOverDispensingUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdPosologyUnit_getUcdItemQuantity(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnit_getUcdItemQuantityUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdPosologyUnit_getUcdItemVolume(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnit_getUcdItemVolumeUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdPosologyUnit_release(IntPtr list);

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="pointer">memory location on unmanaged c++ side.</param>
				internal UcdPosologyUnit(IntPtr pointer) : base(pointer) { }

				~UcdPosologyUnit()
				{
						if (_pointer != IntPtr.Zero)
						{
								UcdPosologyUnit_release(_pointer);
						}
				}

				/// <summary>
				/// Frees the native object and zeroes the handle, which stops the finalizer from
				/// releasing it a second time.
				/// </summary>
				public void Dispose()
				{
						UcdPosologyUnit_release(_pointer);
						_pointer = IntPtr.Zero;
				}

				/// <summary>
				/// A zero native pointer is returned as null; any other pointer gets a new
				/// PosologyUnit on every read, so two reads never return the same object.
				/// </summary>
				public PosologyUnit DispensingUnit {
						get {
								IntPtr p = UcdPosologyUnit_getDispensingUnit(_pointer);
								return p != IntPtr.Zero ? new PosologyUnit(p) : null;
						}
				}

				public PosologyUnit PosologyUnit {
						get {
								IntPtr p = UcdPosologyUnit_getPosologyUnit(_pointer);
								return p != IntPtr.Zero ? new PosologyUnit(p) : null;
						}
				}

				/// <summary>
				/// Returns the native float unchanged; the getter does not compute the ratio from
				/// the unit values.
				/// </summary>
				public float RatioOfPosologyUnitOverDispensingUnit {
						get {
								return UcdPosologyUnit_getRatioOfPosologyUnitOverDispensingUnit(_pointer);
						}
				}

				public float UcdItemQuantity {
						get {
								return UcdPosologyUnit_getUcdItemQuantity(_pointer);
						}
				}

				public PosologyUnit UcdItemQuantityUnit {
						get {
								IntPtr p = UcdPosologyUnit_getUcdItemQuantityUnit(_pointer);
								return p != IntPtr.Zero ? new PosologyUnit(p) : null;
						}
				}

				/// <summary>
				/// The volume and its unit come from separate exports, so the unit getter below can
				/// return null whatever this number is.
				/// </summary>
				public float UcdItemVolume {
						get {
								return UcdPosologyUnit_getUcdItemVolume(_pointer);
						}
				}

				public PosologyUnit UcdItemVolumeUnit {
						get {
								IntPtr p = UcdPosologyUnit_getUcdItemVolumeUnit(_pointer);
								return p != IntPtr.Zero ? new PosologyUnit(p) : null;
						}
				}

		}

		/// <summary>
		/// GetInstance wraps each item pointer in a new UcdPosologyUnit, which releases its native
		/// object in its own finalizer.
		/// </summary>
		public class UcdPosologyUnitList : AbstractDalverexList<UcdPosologyUnit>
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitList_getItem(IntPtr list, int index);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdPosologyUnitList_getCount(IntPtr list);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdPosologyUnitList_release(IntPtr list);

				internal UcdPosologyUnitList(IntPtr pointer) : base(pointer, UcdPosologyUnitList_getItem, UcdPosologyUnitList_getCount, UcdPosologyUnitList_release) { }
				internal override UcdPosologyUnit GetInstance(IntPtr value)
				{
						return new UcdPosologyUnit(value);
				}
		}

		/// <summary>
		/// Holds the record with codes, name, market status, two priced flags with effective dates,
		/// and lists of its items and posology units.
		/// </summary>
		public class UcdPosologyUnitsAndItemsConcentrations : DalverexBean
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrations_getCode13(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrations_getCode(IntPtr instance);

				/// <summary>
				/// The effective-date exports return a long count of seconds that the date getters
				/// convert, with zero handled separately.
				/// </summary>
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static long UcdPosologyUnitsAndItemsConcentrations_getGhsEffectiveDate(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdPosologyUnitsAndItemsConcentrations_getGhsPrice(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdPosologyUnitsAndItemsConcentrations_getId(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static MarketStatus UcdPosologyUnitsAndItemsConcentrations_getMarketStatus(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrations_getName(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static long UcdPosologyUnitsAndItemsConcentrations_getRetrocessionEffectiveDate(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdPosologyUnitsAndItemsConcentrations_getRetrocessionPrice(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrations_getUcdItems(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrations_getUcdPosologyUnits(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static char UcdPosologyUnitsAndItemsConcentrations_isGhs(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static char UcdPosologyUnitsAndItemsConcentrations_isRetrocession(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdPosologyUnitsAndItemsConcentrations_release(IntPtr list);

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="pointer">memory location on unmanaged c++ side.</param>
				internal UcdPosologyUnitsAndItemsConcentrations(IntPtr pointer) : base(pointer) { }

				/// <summary>
				/// Releases the native record at finalization only while the handle has not been
				/// zeroed by Dispose.
				/// </summary>
				~UcdPosologyUnitsAndItemsConcentrations()
				{
						if (_pointer != IntPtr.Zero)
						{
								UcdPosologyUnitsAndItemsConcentrations_release(_pointer);
						}
				}

				public void Dispose()
				{
						UcdPosologyUnitsAndItemsConcentrations_release(_pointer);
						_pointer = IntPtr.Zero;
				}

				/// <summary>
				/// Null when the native pointer is zero, because Marshal.PtrToStringAnsi returns
				/// null for it; otherwise a managed copy of the ANSI text.
				/// </summary>
				public string Code13 {
						get {
								return Marshal.PtrToStringAnsi(UcdPosologyUnitsAndItemsConcentrations_getCode13(_pointer));
						}
				}

				public string Code {
						get {
								return Marshal.PtrToStringAnsi(UcdPosologyUnitsAndItemsConcentrations_getCode(_pointer));
						}
				}

				/// <summary>
				/// Maps 0 to default(DateTime), which is DateTime.MinValue with Kind Unspecified
				/// rather than the epoch. Any other value is added as seconds to the UTC epoch, so
				/// 86400 yields one day after it with Kind Utc, and a negative value lands before
				/// it.
				/// </summary>
				public DateTime GhsEffectiveDate {
						get {
								long l = UcdPosologyUnitsAndItemsConcentrations_getGhsEffectiveDate(_pointer);
								// TimeSpan.FromSeconds throws OverflowException beyond the
								// TimeSpan range, and a sum past DateTime.MaxValue throws
								// ArgumentOutOfRangeException, so out-of-range native values
								// surface here as exceptions.
								return l == 0 ? new DateTime() : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(l);
						}
				}

				public float GhsPrice {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_getGhsPrice(_pointer);
						}
				}

				public int Id {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_getId(_pointer);
						}
				}

				public MarketStatus MarketStatus {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_getMarketStatus(_pointer);
						}
				}

				public string Name {
						get {
								return Marshal.PtrToStringAnsi(UcdPosologyUnitsAndItemsConcentrations_getName(_pointer));
						}
				}

				/// <summary>
				/// Uses the same conversion as GhsEffectiveDate: 0 gives default(DateTime), and
				/// otherwise 3600 gives one hour after the UTC epoch.
				/// </summary>
				public DateTime RetrocessionEffectiveDate {
						get {
								long l = UcdPosologyUnitsAndItemsConcentrations_getRetrocessionEffectiveDate(_pointer);
								return l == 0 ? new DateTime() : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(l);
						}
				}

				public float RetrocessionPrice {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_getRetrocessionPrice(_pointer);
						}
				}

				/// <summary>
				/// Makes a new UcdItemList around the returned pointer on each read, without
				/// checking it for zero.
				/// </summary>
				public UcdItemList UcdItems {
						get {
								return new UcdItemList(UcdPosologyUnitsAndItemsConcentrations_getUcdItems(_pointer));
						}
				}

				/// <summary>
				/// Follows the same pattern as UcdItems, yielding UcdPosologyUnit items with the
				/// per-unit ratio, quantity and volume.
				/// </summary>
				public UcdPosologyUnitList UcdPosologyUnits {
						get {
								return new UcdPosologyUnitList(UcdPosologyUnitsAndItemsConcentrations_getUcdPosologyUnits(_pointer));
						}
				}

				/// <summary>
				/// True for any non-zero character returned by the native flag export, and false
				/// only for the null character.
				/// </summary>
				public bool Ghs {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_isGhs(_pointer) > '\0';
						}
				}

				public bool Retrocession {
						get {
								return UcdPosologyUnitsAndItemsConcentrations_isRetrocession(_pointer) > '\0';
						}
				}

		}

		/// <summary>
		/// Passes the native item, count and release exports to the base list; GetInstance wraps
		/// each item pointer in a new UcdPosologyUnitsAndItemsConcentrations.
		/// </summary>
		public class UcdPosologyUnitsAndItemsConcentrationsList : AbstractDalverexList<UcdPosologyUnitsAndItemsConcentrations>
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdPosologyUnitsAndItemsConcentrationsList_getItem(IntPtr list, int index);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdPosologyUnitsAndItemsConcentrationsList_getCount(IntPtr list);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdPosologyUnitsAndItemsConcentrationsList_release(IntPtr list);

				internal UcdPosologyUnitsAndItemsConcentrationsList(IntPtr pointer) : base(pointer, UcdPosologyUnitsAndItemsConcentrationsList_getItem, UcdPosologyUnitsAndItemsConcentrationsList_getCount, UcdPosologyUnitsAndItemsConcentrationsList_release) { }
				internal override UcdPosologyUnitsAndItemsConcentrations GetInstance(IntPtr value)
				{
						return new UcdPosologyUnitsAndItemsConcentrations(value);
				}
		}
}
