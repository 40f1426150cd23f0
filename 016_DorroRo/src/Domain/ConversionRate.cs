/*
 * Wraps a native conversion rate stored as a float numerator and a float denominator, and provides
 * a list type over such rates. Both values are read from dorroro.dll on every access and are not
 * cached, so they reflect the native object at that moment. The native object is released by
 * Dispose, which then zeroes the pointer, or by the finalizer if the pointer is still set.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    /// <summary>
    /// @ingroup D_AIDMEMOIRE
    /// @ingroup D_COMPOSITE_CIS
    /// @ingroup D_METROLOGY
    /// @ingroup D_PRODUCT
    /// @ingroup D_POSOLOGY_UNIT
    /// </summary>
    public class ConversionRate: DalverexBean
    {

        //getDenominator
        [DllImport("dorroro.dll")]
        internal static extern float ConversionRate_getDenominator(IntPtr instance);
        //getNumerator
        [DllImport("dorroro.dll")]
        internal static extern float ConversionRate_getNumerator(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ConversionRate_release(IntPtr list);

        //*** Constructor
        internal ConversionRate(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~ConversionRate()
        {
            // After Dispose the pointer is zero, so the finalizer does not release the object a
            // second time.
            if (this._pointer != IntPtr.Zero)
            {
                ConversionRate_release(_pointer);
            }
        }

        public void Dispose()
        {
            ConversionRate_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public float Denominator
        {
            get
            {
                // Returned unchecked, so a zero denominator reaches the caller as it is. For a
                // rate of 1/1000, this returns 1000 and Numerator returns 1.
                return ConversionRate_getDenominator(this._pointer);
            }
        }

        public float Numerator
        {
            get
            {
                // Read from the native side as a float, with no scaling or rounding applied here.
                return ConversionRate_getNumerator(this._pointer);
            }
        }

    }

    /// <summary>
    /// @ingroup D_AIDMEMOIRE
    /// @ingroup D_COMPOSITE_CIS
    /// @ingroup D_METROLOGY
    /// @ingroup D_PRODUCT
    /// @ingroup D_POSOLOGY_UNIT
    /// </summary>
    public class ConversionRateList : AbstractDalverexList<ConversionRate>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ConversionRateList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int ConversionRateList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ConversionRateList_release(IntPtr list);

        //*** Constructor
        internal ConversionRateList(IntPtr pointer) : base(pointer, ConversionRateList_getItem, ConversionRateList_getCount, ConversionRateList_release)
        {
        }

        internal override ConversionRate GetInstance(IntPtr value)
        {
            // Wraps a native item pointer from the list in a new ConversionRate.
            return new ConversionRate(value);
        }
    } //*** ConversionRateList

}
