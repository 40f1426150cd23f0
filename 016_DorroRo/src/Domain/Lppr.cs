/*
 * Reads the fields of a native LPPR record through dorroro.dll, with one exported getter per
 * property, each called on the held pointer at read time so nothing is cached. Strings are copied
 * out as ANSI text and dates arrive as Unix seconds. Enums come back by value, and nested units
 * are wrapped in new PosologyUnit objects. The native record is released by Dispose, or by the
 * finalizer when Dispose has not zeroed the pointer first.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR.
    /// </summary>
    public class Lppr : DalverexBean
    {
        /// <summary>
        /// Returned by value as the enum type, so the enum's numeric values must line up with what
        /// the native side returns.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern ActCode Lppr_getActCode(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getActCodeValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getAgeMax(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getAgeMin(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getAmountDurationUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getAmountDurationValue(IntPtr instance);

        /// <summary>
        /// Declared float, unlike the double-valued refund base and price limit, so the native
        /// export must return a 32-bit float.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float Lppr_getAmountMax(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getCode(IntPtr instance);

        /// <summary>
        /// Returns seconds since the Unix epoch, with zero meaning no date; GhsEffectiveDate does
        /// the conversion.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern long Lppr_getGhsEffectiveDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getId(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getMaxQuantity(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getName(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getPublicComment(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getQuantityDurationUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getQuantityDurationValue(IntPtr instance);

        /// <summary>
        /// Returned as double here, while the schedule item's refund base is read as a float.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern double Lppr_getRefundBase(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern RefundRate Lppr_getRefundRate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getRefundRatePercentage(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Lppr_getRefundRateValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double Lppr_getSalePriceLimit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern LpprServiceType Lppr_getService(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getWeightMax(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int Lppr_getWeightMin(IntPtr instance);

        /// <summary>
        /// Frees the native record; called from both Dispose and the finalizer.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern void Lppr_release(IntPtr list);

        internal Lppr(IntPtr pointer) : base(pointer)
        {}

        /// <summary>
        /// The zero check skips release after Dispose has cleared the pointer.
        /// </summary>
        ~Lppr()
        {
            if (_pointer != IntPtr.Zero)
            {
                Lppr_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            Lppr_release(_pointer);
            // Clearing the pointer keeps the finalizer from releasing the same record again.
            _pointer = IntPtr.Zero;
        }

        public ActCode ActCode
        {
            get { return Lppr_getActCode(_pointer); }
        }

        public string ActCodeValue
        {
            // Marshal.PtrToStringAnsi copies the native text into a managed string and returns
            // null when the native getter returns a zero pointer.
            get { return Marshal.PtrToStringAnsi(Lppr_getActCodeValue(_pointer)); }
        }

        public int AgeMax
        {
            get { return Lppr_getAgeMax(_pointer); }
        }

        public int AgeMin
        {
            get { return Lppr_getAgeMin(_pointer); }
        }

        public PosologyUnit AmountDurationUnit
        {
            get
            {
                IntPtr value = Lppr_getAmountDurationUnit(_pointer);
                // Zero from the native side gives null; any other pointer gets a new PosologyUnit
                // wrapper on each read.
                return value != IntPtr.Zero ? new PosologyUnit(value) : null;
            }
        }

        public int AmountDurationValue
        {
            get { return Lppr_getAmountDurationValue(_pointer); }
        }

        public float AmountMax
        {
            get { return Lppr_getAmountMax(_pointer); }
        }

        public string Code
        {
            get { return Marshal.PtrToStringAnsi(Lppr_getCode(_pointer)); }
        }

        public DateTime GhsEffectiveDate
        {
            get
            {
                long value = Lppr_getGhsEffectiveDate(_pointer);
                // Zero gives default(DateTime), 1 January of year 1 with unspecified kind, rather
                // than the epoch. Any other value is added as seconds to midnight 1 January 1970
                // UTC, so 86400 becomes one day after the epoch and negative values land before
                // 1970.
                return value != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value) : new DateTime();
            }
        }

        public int Id
        {
            get { return Lppr_getId(_pointer); }
        }

        public int MaxQuantity
        {
            get { return Lppr_getMaxQuantity(_pointer); }
        }

        public string Name
        {
            // Each read calls the native getter again and copies a new string.
            get { return Marshal.PtrToStringAnsi(Lppr_getName(_pointer)); }
        }

        public string PublicComment
        {
            get { return Marshal.PtrToStringAnsi(Lppr_getPublicComment(_pointer)); }
        }

        public PosologyUnit QuantityDurationUnit
        {
            get
            {
                IntPtr value = Lppr_getQuantityDurationUnit(_pointer);
                // Follows the same zero-to-null rule as AmountDurationUnit.
                return value != IntPtr.Zero ? new PosologyUnit(value) : null;
            }
        }

        public int QuantityDurationValue
        {
            get { return Lppr_getQuantityDurationValue(_pointer); }
        }

        public double RefundBase
        {
            get { return Lppr_getRefundBase(_pointer); }
        }

        public RefundRate RefundRate
        {
            // Like ActCode and Service, this is marshalled straight from the native enum return.
            get { return Lppr_getRefundRate(_pointer); }
        }

        public int RefundRatePercentage
        {
            get { return Lppr_getRefundRatePercentage(_pointer); }
        }

        public string RefundRateValue
        {
            get { return Marshal.PtrToStringAnsi(Lppr_getRefundRateValue(_pointer)); }
        }

        public double SalePriceLimit
        {
            get { return Lppr_getSalePriceLimit(_pointer); }
        }

        public LpprServiceType Service
        {
            get { return Lppr_getService(_pointer); }
        }

        public int WeightMax
        {
            get { return Lppr_getWeightMax(_pointer); }
        }

        public int WeightMin
        {
            get { return Lppr_getWeightMin(_pointer); }
        }
    }
}
