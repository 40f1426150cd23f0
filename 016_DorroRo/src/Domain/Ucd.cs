/*
 * Wraps a native Ucd handle and maps each of its codes, names, prices, flags, statuses and its Ssr
 * date onto a property that calls dorroro.dll on every read. Native text comes back as ANSI
 * strings, char flags become true when non-zero, and the Ssr effective date arrives as a long that
 * is converted to a UTC DateTime. Dispose releases the handle and zeroes _pointer, and the
 * finalizer releases only non-zero handles, so it does nothing afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Ucd : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr Ucd_getCode13 (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr Ucd_getCode (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern int Ucd_getDivisibilityValue (IntPtr instance);

		/// <summary>
		/// The char-returning imports here feed bool properties below that treat any non-zero value
		/// as true.
		/// </summary>
		[DllImport("dorroro.dll")]
		internal static extern char Ucd_getGhs (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern float Ucd_getGhsPrice (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern int Ucd_getId (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern MarketStatus Ucd_getMarketStatus (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern float Ucd_getMaxUcdRangePrice (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern float Ucd_getMinUcdRangePrice (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr Ucd_getName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr Ucd_getPrescriptionName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern char Ucd_getRetrocession (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern float Ucd_getRetrocessionPrice (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern char Ucd_getSafetyAlert (IntPtr instance);

		/// <summary>
		/// Ssr keeps the native FourStateBoolean rather than collapsing it to bool.
		/// </summary>
		[DllImport("dorroro.dll")]
		internal static extern FourStateBoolean Ucd_getSsr (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern long Ucd_getSsrEffectiveDate (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void Ucd_release (IntPtr list);

        internal Ucd(IntPtr pointer) : base(pointer) {}

        ~Ucd() {
            if(_pointer != IntPtr.Zero) Ucd_release(_pointer);
        }

        public void Dispose() {
            Ucd_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Code13 { get { return Marshal.PtrToStringAnsi(Ucd_getCode13(_pointer)); } }

        public string Code { get { return Marshal.PtrToStringAnsi(Ucd_getCode(_pointer)); } }

        public int DivisibilityValue { get { return Ucd_getDivisibilityValue(_pointer); } }

        public bool Ghs { get { return Ucd_getGhs(_pointer) > 0; } }

        public float GhsPrice { get { return Ucd_getGhsPrice(_pointer); } }

        public int Id { get { return Ucd_getId(_pointer); } }

        public MarketStatus MarketStatus { get { return Ucd_getMarketStatus(_pointer); } }

        /// <summary>
        /// The minimum and maximum range prices are passed through as separate floats; nothing here
        /// checks that the minimum lies below the maximum.
        /// </summary>
        public float MaxUcdRangePrice { get { return Ucd_getMaxUcdRangePrice(_pointer); } }

        public float MinUcdRangePrice { get { return Ucd_getMinUcdRangePrice(_pointer); } }

        public string Name { get { return Marshal.PtrToStringAnsi(Ucd_getName(_pointer)); } }

        public string PrescriptionName { get { return Marshal.PtrToStringAnsi(Ucd_getPrescriptionName(_pointer)); } }

        public bool Retrocession { get { return Ucd_getRetrocession(_pointer) > 0; } }

        public float RetrocessionPrice { get { return Ucd_getRetrocessionPrice(_pointer); } }

        public bool SafetyAlert { get { return Ucd_getSafetyAlert(_pointer) > 0; } }

        public FourStateBoolean Ssr { get { return Ucd_getSsr(_pointer); } }

        public DateTime SsrEffectiveDate { get {
                // p counts seconds from the Unix epoch in UTC, so 86400 gives exactly one day
                // after it and a negative value lands before it. Zero means no date and returns
                // default(DateTime), the minimum value with Unspecified kind, not the epoch
                // itself; callers compare against default to detect it.
                long p = Ucd_getSsrEffectiveDate(_pointer);
                return (p != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Add(TimeSpan.FromSeconds(p)) : default(DateTime));
            } }        
    }
}
