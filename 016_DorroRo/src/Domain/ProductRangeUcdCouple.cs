using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	/// <summary>
	/// Represents a ProductRange ucd couple in Dalverex'base
	/// </summary>
	public class ProductRangeUcdCouple : DalverexBean
	{
		#region Native Functions Definition

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRangeUcdCouple_getProductRange(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRangeUcdCouple_getUcd(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void ProductRangeUcdCouple_release(IntPtr list);

		#endregion Native Functions Definition

		#region Constructors

		/// <summary>
		/// Create a instance
		/// </summary>
		/// <param name="pointer">Native ProductRangeUcdCouple object</param>
		internal ProductRangeUcdCouple(IntPtr pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~ProductRangeUcdCouple()
		{
			// The finalizer skips release once Dispose has zeroed the pointer, so the native
			// couple is freed once on that path.
			if (this._pointer != IntPtr.Zero)
				ProductRangeUcdCouple_release(this._pointer);
		}

		/// <summary>
		/// Destroy the ProductRangeUcdCouple object
		/// </summary>
		public void Dispose()
		{
			// Dispose releases without checking for zero, so a second Dispose call passes a zero
			// pointer to the native release.
			ProductRangeUcdCouple_release(this._pointer);
			// Zeroing the pointer tells the finalizer the native couple was already released.
			this._pointer = IntPtr.Zero;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets the product range of the couple
		/// </summary>
		public ProductRange ProductRange
		{
			get
			{
				// Each read asks the native side again and wraps the result in a new ProductRange;
				// a zero pointer gives null.
				IntPtr list = ProductRangeUcdCouple_getProductRange(this._pointer);
				if (list != IntPtr.Zero)
					return new ProductRange(list);
				else
					return null;
			}
		}

		/// <summary>
		/// Gets the Ucd details
		/// </summary>
		public Ucd Ucd
		{
			get
			{
				// Like ProductRange, each read builds a new Ucd wrapper, and a zero pointer gives
				// null.
				IntPtr list = ProductRangeUcdCouple_getUcd(this._pointer);
				if (list != IntPtr.Zero)
					return new Ucd(list);
				else
					return null;
			}
		}
		#endregion Properties

	}

	/// <summary>
	/// Represents a ProductRange ucd couple
	/// </summary>
	public class ProductRangeUcdCoupleList:AbstractDalverexList<ProductRangeUcdCouple>
	{
		#region Native Functions Definition

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRangeUcdCoupleList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll")]
		internal static extern Int32 ProductRangeUcdCoupleList_getCount(IntPtr list);

		[DllImport("dorroro.dll")]
		internal static extern void ProductRangeUcdCoupleList_release(IntPtr list);

		#endregion Native Functions Definition

		#region Constructors

		/// <summary>
		/// Create a new ProductRangeUcdCouple list instance
		/// </summary>
		/// <param name="pointer">Native ProductRangeUcdCoupleList object</param>
		internal ProductRangeUcdCoupleList(IntPtr pointer)
			: base(pointer, ProductRangeUcdCoupleList_getItem, ProductRangeUcdCoupleList_getCount, ProductRangeUcdCoupleList_release)
		{
		}

		#endregion Constructors

		#region AbstractDalverexList

		/// <summary>
		/// Get an instance of ProductRangeUcdCouple
		/// </summary>
		/// <param name="value">Native value object</param>
		/// <returns>The correct instance of ProductRangeUcdCouple depending of the content</returns>
		internal override ProductRangeUcdCouple GetInstance(IntPtr value)
		{
			// Each item pointer from the list is wrapped in its own couple, whose finalizer
			// releases it.
			return new ProductRangeUcdCouple(value);
		}

		#endregion AbstractDalverexList
	}
}
