using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	/// <summary>
	/// Represents a Product RouteList couple in Dalverex'base
	/// </summary>
	public class ProductRouteListCouple : DalverexBean
	{
		#region Native Functions Definition

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRouteListCouple_getProduct(IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRouteListCouple_getRouteList(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void ProductRouteListCouple_release(IntPtr list);

		#endregion Native Functions Definition

		#region Constructors

		/// <summary>
		/// Create a instance
		/// </summary>
		/// <param name="pointer">Native ProductRouteListCouple object</param>
		internal ProductRouteListCouple(IntPtr pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~ProductRouteListCouple()
		{
			// The finalizer only releases a pointer that Dispose has not already zeroed.
			if (this._pointer != IntPtr.Zero)
				ProductRouteListCouple_release(this._pointer);
		}

		/// <summary>
		/// Destroy the ProductRouteListCouple object
		/// </summary>
		public void Dispose()
		{
			// Release runs with no zero check, so a second Dispose passes a zero pointer to the
			// native release.
			ProductRouteListCouple_release(this._pointer);
			// A zeroed pointer makes the finalizer skip its release.
			this._pointer = IntPtr.Zero;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets the product
		/// </summary>
		public Product Product
		{
			get
			{
				// A zero pointer from the native side gives null instead of an empty Product.
				IntPtr list = ProductRouteListCouple_getProduct(this._pointer);
				if (list != IntPtr.Zero)
					return new Product(list);
				else
					return null;
			}
		}

		/// <summary>
		/// Gets the RouteList details
		/// </summary>
		public RouteList RouteList
		{
			get
			{
				// Unlike Product, the result is wrapped with no zero check, so a zero pointer
				// still gives a RouteList object.
				return new RouteList(ProductRouteListCouple_getRouteList(this._pointer));
			}
		}

		#endregion Properties

	}

	/// <summary>
	/// Represents a Product RouteList couple
	/// </summary>
	public class ProductRouteListCoupleList:AbstractDalverexList<ProductRouteListCouple>
	{
		#region Native Functions Definition

		[DllImport("dorroro.dll")]
		internal static extern IntPtr ProductRouteListCoupleList_getItem(IntPtr list, Int32 index);

		[DllImport("dorroro.dll")]
		internal static extern Int32 ProductRouteListCoupleList_getCount(IntPtr list);

		[DllImport("dorroro.dll")]
		internal static extern void ProductRouteListCoupleList_release(IntPtr list);

		#endregion Native Functions Definition

		#region Constructors

		/// <summary>
		/// Create a new ProductRouteListCouple list instance
		/// </summary>
		/// <param name="pointer">Native ProductRouteListCoupleList object</param>
		internal ProductRouteListCoupleList(IntPtr pointer)
			: base(pointer, ProductRouteListCoupleList_getItem, ProductRouteListCoupleList_getCount, ProductRouteListCoupleList_release)
		{
		}

		#endregion Constructors

		#region AbstractDalverexList

		/// <summary>
		/// Get an instance of ProductRouteListCouple
		/// </summary>
		/// <param name="value">Native value object</param>
		/// <returns>The correct instance of ProductRouteListCouple depending of the content</returns>
		internal override ProductRouteListCouple GetInstance(IntPtr value)
		{
			// Each item pointer is wrapped in a new couple that releases it when finalized or
			// disposed.
			return new ProductRouteListCouple(value);
		}

		#endregion AbstractDalverexList
	}
}
