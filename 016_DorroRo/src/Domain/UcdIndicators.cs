/*
 * Exposes one native UcdIndicators record from dorroro.dll as managed properties, together with a
 * typed list of such records. Strings are copied out of native ANSI pointers, prices and ids come
 * back as plain numbers, and flags become booleans from a returned character. Indicators are
 * wrapped in a new IndicatorList on every read. The native record is freed by Dispose or by the
 * finalizer, and UcdIndicatorsList wraps each item as a UcdIndicators.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
		public class UcdIndicators : DalverexBean
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdIndicators_getCode13(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdIndicators_getCode(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdIndicators_getGhsPrice(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdIndicators_getId(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdIndicators_getIndicators(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static MarketStatus UcdIndicators_getMarketStatus(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdIndicators_getName(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static float UcdIndicators_getRetrocessionPrice(IntPtr instance);

				/// <summary>
				/// The flag exports return a single character, which the Ghs and Retrocession
				/// properties turn into a boolean.
				/// </summary>
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static char UcdIndicators_isGhs(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static char UcdIndicators_isRetrocession(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdIndicators_release(IntPtr list);

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="pointer">memory location on unmanaged c++ side.</param>
				internal UcdIndicators(IntPtr pointer) : base(pointer) { }

				/// <summary>
				/// Frees the native record at finalization only if Dispose has not already cleared
				/// the handle.
				/// </summary>
				~UcdIndicators()
				{
						if (_pointer != IntPtr.Zero)
						{
								UcdIndicators_release(_pointer);
						}
				}

				/// <summary>
				/// Frees the native record and zeroes the handle so the finalizer does not release
				/// it again.
				/// </summary>
				public void Dispose()
				{
						UcdIndicators_release(_pointer);
						_pointer = IntPtr.Zero;
				}

				/// <summary>
				/// Marshal.PtrToStringAnsi copies the native ANSI text into a managed string and
				/// gives null for a zero pointer, so Code13, Code and Name can each be null.
				/// </summary>
				public string Code13 {
						get {
								return Marshal.PtrToStringAnsi(UcdIndicators_getCode13(_pointer));
						}
				}

				public string Code {
						get {
								return Marshal.PtrToStringAnsi(UcdIndicators_getCode(_pointer));
						}
				}

				public float GhsPrice {
						get {
								return UcdIndicators_getGhsPrice(_pointer);
						}
				}

				public int Id {
						get {
								return UcdIndicators_getId(_pointer);
						}
				}

				public IndicatorList Indicators {
						get {
								return new IndicatorList(UcdIndicators_getIndicators(_pointer));
						}
				}

				public MarketStatus MarketStatus {
						get {
								return UcdIndicators_getMarketStatus(_pointer);
						}
				}

				public string Name {
						get {
								return Marshal.PtrToStringAnsi(UcdIndicators_getName(_pointer));
						}
				}

				public float RetrocessionPrice {
						get {
								return UcdIndicators_getRetrocessionPrice(_pointer);
						}
				}

				/// <summary>
				/// Compares the returned character with the null character: a native 0 gives false,
				/// and a native 1 or any other non-zero value gives true.
				/// </summary>
				public bool Ghs {
						get {
								return UcdIndicators_isGhs(_pointer) > '\0';
						}
				}

				public bool Retrocession {
						get {
								return UcdIndicators_isRetrocession(_pointer) > '\0';
						}
				}

		}

		/// <summary>
		/// Passes the native item, count and release exports to the base list; GetInstance wraps
		/// each item pointer in a new UcdIndicators.
		/// </summary>
		public class UcdIndicatorsList : AbstractDalverexList<UcdIndicators>
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdIndicatorsList_getItem(IntPtr list, int index);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdIndicatorsList_getCount(IntPtr list);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdIndicatorsList_release(IntPtr list);

				internal UcdIndicatorsList(IntPtr pointer) : base(pointer, UcdIndicatorsList_getItem, UcdIndicatorsList_getCount, UcdIndicatorsList_release) { }
				internal override UcdIndicators GetInstance(IntPtr value)
				{
						return new UcdIndicators(value);
				}
		}
}
