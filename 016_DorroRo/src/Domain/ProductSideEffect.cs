/*
 * Wraps native side-effect link records and lists of them for managed callers. ProductSideEffect
 * keeps a native handle in the base class's _pointer and sends every property read to an exported
 * getter. ProductSideEffectList hands its native item, count and release functions to the generic
 * base list. Its GetInstance override wraps each item pointer as a ProductSideEffect. A record's
 * native memory is freed by Dispose or, failing that, by the finalizer.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ProductSideEffect : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern Frequency 	ProductSideEffect_getFrequency( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern int			ProductSideEffect_getId( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr ProductSideEffect_getProduct( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr ProductSideEffect_getSideEffect( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			ProductSideEffect_release( System.IntPtr list );

		internal ProductSideEffect( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~ProductSideEffect()
		{
            // Dispose zeroes the handle, so this check stops the garbage collector from releasing
            // a record that was already disposed.
            if (_pointer != System.IntPtr.Zero )
			{
				ProductSideEffect_release( _pointer );
            }
		}

		public void Dispose() 
		{
			ProductSideEffect_release( _pointer );
			// Zeroing the handle is the signal the finalizer checks. Any property read after this
			// passes a zero handle to the native getter.
			_pointer = System.IntPtr.Zero;
		}

		public Frequency 	Frequency 	
		{
			get  
			{
				return ProductSideEffect_getFrequency( _pointer );
			}
		}
		
		public int		Id
		{
			get  
			{ 
				return ProductSideEffect_getId( _pointer );
			}
		}
		
		public Product Product	
		{
			get  
			{
				// A zero pointer means no product is linked and is returned as null. Each read
				// builds a new Product wrapper, so two reads give two distinct objects.
				var p = ProductSideEffect_getProduct( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Product(p);
				}
				return null;
			}
		}
		public SideEffect	SideEffect	
		{
			get  
			{
				var p = ProductSideEffect_getSideEffect( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new SideEffect(p);
				}
				return null;
			}
		}
	};
	
	public class ProductSideEffectList : AbstractDalverexList<ProductSideEffect>
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern System.IntPtr ProductSideEffectList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern int  ProductSideEffectList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern void ProductSideEffectList_release( System.IntPtr list );


		internal ProductSideEffectList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< ProductSideEffect >.GetItemDelegate   )ProductSideEffectList_getItem, 
																				(AbstractDalverexList< ProductSideEffect >.GetCountDelegate   )ProductSideEffectList_getCount, 
																				(AbstractDalverexList< ProductSideEffect >.ReleaseDelegate    )ProductSideEffectList_release )
		{
		}
		
		/// <summary>
		/// Supplies the wrapper that the base list builds around a raw item pointer.
		/// </summary>
		internal override ProductSideEffect GetInstance( System.IntPtr value ) 
		{
			return new ProductSideEffect( value );
		}
	}
}
