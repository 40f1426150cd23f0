/*
 * Wraps one native price-schedule entry for a package: its prices, VAT rate, a linked Reference
 * and a start and end date. Each property calls its own exported getter with _pointer on every
 * read. Dates arrive as seconds from the Unix epoch, with zero mapped to default(DateTime). A zero
 * Reference pointer gives null. Dispose releases the native entry and zeroes the pointer so the
 * finalizer does not release it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackagePriceScheduleItem : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern void PackagePriceScheduleItem_release(IntPtr list);

        /// <summary>
        /// Both dates come back as a long count of seconds, which EndDate and StartDate convert.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Int64 PackagePriceScheduleItem_getEndDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float PackagePriceScheduleItem_getManufacturerPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float PackagePriceScheduleItem_getPublicPrice(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackagePriceScheduleItem_getReference(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float PackagePriceScheduleItem_getRefundBase(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern Int64 PackagePriceScheduleItem_getStartDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern VatRate PackagePriceScheduleItem_getVatRate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float PackagePriceScheduleItem_getVatRateValue(IntPtr instance);

        internal PackagePriceScheduleItem(IntPtr pointer) : base(pointer)
        {
        }

        ~PackagePriceScheduleItem()
        {
            if (_pointer != IntPtr.Zero)
            {
                PackagePriceScheduleItem_release(_pointer);
            }
        }

        public new void Dispose()
        {
            PackagePriceScheduleItem_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }
        public DateTime EndDate
        {
            get
            {
                Int64 millis = PackagePriceScheduleItem_getEndDate(_pointer);
                if (millis != 0)
                {
                    // For example, a value of 3600 gives one hour after the epoch in UTC. A value
                    // outside DateTime's range makes AddSeconds throw ArgumentOutOfRangeException.
                    return new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(millis);
                }

                // Zero yields default(DateTime), year 1 with Kind Unspecified. An entry with no
                // end date therefore reads as that value, not as null.
                return new DateTime();
            }
        }
        public float ManufacturerPrice => PackagePriceScheduleItem_getManufacturerPrice(_pointer);
        public float PublicPrice => PackagePriceScheduleItem_getPublicPrice(_pointer);
        public Reference Reference
        {
            get
            {
                // Each read wraps the returned pointer in a new Reference object, or returns null
                // when it is zero.
                IntPtr pointer = PackagePriceScheduleItem_getReference(_pointer);

                if (pointer != IntPtr.Zero)
                {
                    return new Reference(pointer);
                }
                else
                {
                    return null;
                }
            }

        }
        public float RefundBase => PackagePriceScheduleItem_getRefundBase(_pointer);
        public DateTime StartDate
        {
            get
            {
                // Uses the same seconds conversion and zero rule as EndDate.
                Int64 millis = PackagePriceScheduleItem_getStartDate(_pointer);
                if (millis != 0)
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(millis);
                }

                return new DateTime();
            }
        }
        public VatRate VatRate => PackagePriceScheduleItem_getVatRate(_pointer);
        /// <summary>
        /// The VAT rate is available as an enum and as a float, from two separate native calls that
        /// nothing here cross-checks.
        /// </summary>
        public float VatRateValue => PackagePriceScheduleItem_getVatRateValue(_pointer);
    }
}
