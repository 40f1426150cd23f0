/*
 * Gives managed access to a native UcdFull record held in dorroro.dll, through the handle stored
 * in _pointer, and to typed lists of such records. Each property getter calls a native export with
 * that handle and wraps the returned pointer in a new managed object on every read, so nothing is
 * cached. Single-object getters turn a zero native pointer into null, while list getters wrap
 * whatever pointer comes back. The native record is freed by Dispose or by the finalizer, and
 * UcdFullList builds a UcdFull for each item through GetInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
		public class UcdFull : DalverexBean
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getAtcs(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getCompanyAgg(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getConvertibleUnits(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getDrugs(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getGalenic(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getIndications(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getIndicationsAtu(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getIndicationsLes(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getIndicationsNoAMM(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getIndicators(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getRestrictedPrescriptions(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getUcd(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getUcdDispensingUnit(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFull_getUcdItems(IntPtr instance);

				/// <summary>
				/// Frees the native record behind a handle; both Dispose and the finalizer call it.
				/// </summary>
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdFull_release(IntPtr list);

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="pointer">memory location on unmanaged c++ side.</param>
				internal UcdFull(IntPtr pointer) : base(pointer) { }

				/// <summary>
				/// Runs when the garbage collector finalizes the wrapper and releases the native
				/// record only while the handle is non-zero, so a wrapper that already went through
				/// Dispose is not released a second time.
				/// </summary>
				~UcdFull()
				{
						if (_pointer != IntPtr.Zero)
						{
								UcdFull_release(_pointer);
						}
				}

				/// <summary>
				/// Frees the native record at once and then clears the handle; clearing it is what
				/// makes the finalizer skip its own release later.
				/// </summary>
				public void Dispose()
				{
						UcdFull_release(_pointer);
						_pointer = IntPtr.Zero;
				}

				/// <summary>
				/// Builds a new AtcList on each read around the returned pointer, passing it on as
				/// returned, zero included.
				/// </summary>
				public AtcList Atcs {
						get {
								return new AtcList(UcdFull_getAtcs(_pointer));
						}
				}

				/// <summary>
				/// A zero native pointer comes back as null, so callers must null-check; any other
				/// pointer gets a fresh CompanyAgg on every read.
				/// </summary>
				public CompanyAgg CompanyAgg {
						get {
								IntPtr p = UcdFull_getCompanyAgg(_pointer);
								return p != IntPtr.Zero ? new CompanyAgg(p) : null;
						}
				}

				public ConvertibleUnitList ConvertibleUnits {
						get {
								return new ConvertibleUnitList(UcdFull_getConvertibleUnits(_pointer));
						}
				}

				public Drugs Drugs {
						get {
								IntPtr p = UcdFull_getDrugs(_pointer);
								return p != IntPtr.Zero ? new Drugs(p) : null;
						}
				}

				public Galenic Galenic {
						get {
								IntPtr p = UcdFull_getGalenic(_pointer);
								return p != IntPtr.Zero ? new Galenic(p) : null;
						}
				}

				public IndicationList Indications {
						get {
								return new IndicationList(UcdFull_getIndications(_pointer));
						}
				}

				public OtherIndicationList IndicationsAtu {
						get {
								return new OtherIndicationList(UcdFull_getIndicationsAtu(_pointer));
						}
				}

				public IndicationLesList IndicationsLes {
						get {
								return new IndicationLesList(UcdFull_getIndicationsLes(_pointer));
						}
				}

				public TypedIndicationList IndicationsNoAMM {
						get {
								return new TypedIndicationList(UcdFull_getIndicationsNoAMM(_pointer));
						}
				}

				public IndicatorList Indicators {
						get {
								return new IndicatorList(UcdFull_getIndicators(_pointer));
						}
				}

				public RestrictedPrescriptions RestrictedPrescriptions {
						get {
								IntPtr p = UcdFull_getRestrictedPrescriptions(_pointer);
								return p != IntPtr.Zero ? new RestrictedPrescriptions(p) : null;
						}
				}

				public Ucd Ucd {
						get {
								IntPtr p = UcdFull_getUcd(_pointer);
								return p != IntPtr.Zero ? new Ucd(p) : null;
						}
				}

				public UcdDispensingUnit UcdDispensingUnit {
						get {
								IntPtr p = UcdFull_getUcdDispensingUnit(_pointer);
								return p != IntPtr.Zero ? new UcdDispensingUnit(p) : null;
						}
				}

				/// <summary>
				/// The list's items become UcdItem wrappers, each of which calls UcdItem_release in
				/// its finalizer while its handle is non-zero.
				/// </summary>
				public UcdItemList UcdItems {
						get {
								return new UcdItemList(UcdFull_getUcdItems(_pointer));
						}
				}

		}

		/// <summary>
		/// The constructor hands the native item, count and release exports for this list to the
		/// base class.
		/// </summary>
		public class UcdFullList : AbstractDalverexList<UcdFull>
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdFullList_getItem(IntPtr list, int index);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdFullList_getCount(IntPtr list);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdFullList_release(IntPtr list);

				internal UcdFullList(IntPtr pointer) : base(pointer, UcdFullList_getItem, UcdFullList_getCount, UcdFullList_release) { }
				/// <summary>
				/// Each call creates a new UcdFull around the item pointer, and that wrapper's
				/// finalizer calls UcdFull_release on it when collected.
				/// </summary>
				internal override UcdFull GetInstance(IntPtr value)
				{
						return new UcdFull(value);
				}
		}
}
