/*
 * Wraps a native record that pairs one product with a list of typed indications, and a native list
 * of such records. The bean forwards reads to exported getters using the handle kept in the base
 * class's _pointer. The list class passes its native item, count and release functions to the
 * generic base list. GetInstance wraps each item pointer as a ProductTypedIndication. Native
 * memory is freed by an explicit Dispose or by the finalizer.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ProductTypedIndication : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr ProductTypedIndication_getProduct( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr ProductTypedIndication_getTypedIndicationList( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			ProductTypedIndication_release( System.IntPtr list );

		internal ProductTypedIndication( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~ProductTypedIndication()
		{
            // Skips the release when Dispose has already zeroed the handle.
            if (_pointer != System.IntPtr.Zero )
			{
				ProductTypedIndication_release( _pointer );
            }
		}

		public void Dispose() 
		{
			ProductTypedIndication_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public Product Product	
		{
			get  
			{
				// Returns null when the native getter gives a zero pointer, otherwise a new
				// Product wrapper on every read.
				var p = ProductTypedIndication_getProduct( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Product(p);
				}
				return null;
			}
		}		
		public TypedIndicationList TypedIndicationList	
		{
			get  
			{
				// Unlike Product, this accessor never tests for a zero pointer. A
				// TypedIndicationList is always built around whatever handle comes back, and a
				// fresh one is made on each read.
				var p = ProductTypedIndication_getTypedIndicationList( _pointer );
				return new TypedIndicationList(p);
			}
		}
	};
	
	public class ProductTypedIndicationList : AbstractDalverexList< ProductTypedIndication >
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern System.IntPtr ProductTypedIndicationList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern int  ProductTypedIndicationList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern void ProductTypedIndicationList_release( System.IntPtr list );


		internal ProductTypedIndicationList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< ProductTypedIndication >.GetItemDelegate)ProductTypedIndicationList_getItem, 
																			          (AbstractDalverexList< ProductTypedIndication >.GetCountDelegate)ProductTypedIndicationList_getCount, 
																			          (AbstractDalverexList< ProductTypedIndication >.ReleaseDelegate )ProductTypedIndicationList_release )
		{
		}

		internal override ProductTypedIndication GetInstance( System.IntPtr value ) 
		{
			return new ProductTypedIndication( value );
		}
	}
}
