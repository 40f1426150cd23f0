/*
 * Wraps native records that describe a molecule shared by two sides. In
 * RedundantInteractionCommonNameGroupCouple the sides are two common-name groups; in
 * RedundantInteractionCouple they are two products. Both classes expose the shared molecule and
 * the molecule found on each side, A and B. Every property calls an exported getter with the
 * handle kept in the base class's _pointer. A zero pointer is turned into null; any other pointer
 * gets a new wrapper on each read. Only the common-name-group couple has a list class here, which
 * passes its native functions to the generic base list and wraps items through GetInstance.
 * Dispose or the finalizer frees each record.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class RedundantInteractionCommonNameGroupCouple : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCouple_getCommonNameGroupA( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCouple_getCommonNameGroupB( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCouple_getRedundantMolecule( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCouple_getRedundantMoleculeDrugA( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCouple_getRedundantMoleculeDrugB( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			RedundantInteractionCommonNameGroupCouple_release( System.IntPtr list );

		internal RedundantInteractionCommonNameGroupCouple( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~RedundantInteractionCommonNameGroupCouple()
		{
            // Dispose zeroes the handle, so a disposed couple is not released a second time when
            // collected.
            if (_pointer != System.IntPtr.Zero )
			{
				RedundantInteractionCommonNameGroupCouple_release( _pointer );
            }
		}

		public void Dispose() 
		{
			RedundantInteractionCommonNameGroupCouple_release( _pointer );
			// After this, property reads pass a zero handle to the native getters.
			_pointer = System.IntPtr.Zero;
		}

		public CommonNameGroup CommonNameGroupA	
		{
			get  
			{
				// Side A of the couple. A zero pointer means no group, returned as null.
				var p = RedundantInteractionCommonNameGroupCouple_getCommonNameGroupA( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new CommonNameGroup(p);
				}
				return null;
			}
		}
		public CommonNameGroup CommonNameGroupB	
		{
			get  
			{
				var p = RedundantInteractionCommonNameGroupCouple_getCommonNameGroupB( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new CommonNameGroup(p);
				}
				return null;
			}
		}
		public Molecule RedundantMolecule	
		{
			get  
			{
				// The molecule the two sides share, as opposed to the per-side molecules below.
				// Null when the native pointer is zero.
				var p = RedundantInteractionCommonNameGroupCouple_getRedundantMolecule( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
		public Molecule RedundantMoleculeDrugA	
		{
			get  
			{
				// The molecule as found on side A. This is a separate native getter from
				// RedundantMolecule, so the two may be distinct objects.
				var p = RedundantInteractionCommonNameGroupCouple_getRedundantMoleculeDrugA( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
		public Molecule RedundantMoleculeDrugB	
		{
			get  
			{
				var p = RedundantInteractionCommonNameGroupCouple_getRedundantMoleculeDrugB( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
	};
	
	public class RedundantInteractionCommonNameGroupCoupleList : AbstractDalverexList<RedundantInteractionCommonNameGroupCouple>
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern System.IntPtr RedundantInteractionCommonNameGroupCoupleList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern int  RedundantInteractionCommonNameGroupCoupleList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern void RedundantInteractionCommonNameGroupCoupleList_release( System.IntPtr list );


		internal RedundantInteractionCommonNameGroupCoupleList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< RedundantInteractionCommonNameGroupCouple >.GetItemDelegate   )RedundantInteractionCommonNameGroupCoupleList_getItem, 
																										(AbstractDalverexList< RedundantInteractionCommonNameGroupCouple >.GetCountDelegate   )RedundantInteractionCommonNameGroupCoupleList_getCount, 
																										(AbstractDalverexList< RedundantInteractionCommonNameGroupCouple >.ReleaseDelegate    )RedundantInteractionCommonNameGroupCoupleList_release )
		{
		}
		
		/// <summary>
		/// Supplies the base list with a wrapper for each raw item pointer.
		/// </summary>
		internal override RedundantInteractionCommonNameGroupCouple GetInstance( System.IntPtr value ) 
		{
			return new RedundantInteractionCommonNameGroupCouple( value );
		}
	}
	
	/// <summary>
	/// Same layout as RedundantInteractionCommonNameGroupCouple, except that the two sides are
	/// products rather than common-name groups.
	/// </summary>
	public class RedundantInteractionCouple : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCouple_getProductA( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCouple_getProductB( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCouple_getRedundantMolecule( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCouple_getRedundantMoleculeDrugA( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RedundantInteractionCouple_getRedundantMoleculeDrugB( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			RedundantInteractionCouple_release( System.IntPtr list );

		internal RedundantInteractionCouple( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~RedundantInteractionCouple()
		{
            // Skips the release when Dispose has already zeroed the handle.
            if (_pointer != System.IntPtr.Zero )
			{
				RedundantInteractionCouple_release( _pointer );
            }
		}

		public void Dispose() 
		{
			RedundantInteractionCouple_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public Product ProductA	
		{
			get  
			{
				// Returns a new Product wrapper per read, or null for a zero pointer; ProductB
				// follows the same rule.
				var p = RedundantInteractionCouple_getProductA( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Product(p);
				}
				return null;
			}
		}
		public Product ProductB	
		{
			get  
			{
				var p = RedundantInteractionCouple_getProductB( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Product(p);
				}
				return null;
			}
		}
		public Molecule RedundantMolecule	
		{
			get  
			{
				// The shared molecule; the DrugA and DrugB accessors below give each side's own
				// molecule, each null when its pointer is zero.
				var p = RedundantInteractionCouple_getRedundantMolecule( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
		public Molecule RedundantMoleculeDrugA	
		{
			get  
			{
				var p = RedundantInteractionCouple_getRedundantMoleculeDrugA( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
		public Molecule RedundantMoleculeDrugB	
		{
			get  
			{
				var p = RedundantInteractionCouple_getRedundantMoleculeDrugB( _pointer );
				if ( p != System.IntPtr.Zero) 
				{
					return new Molecule(p);
				}
				return null;
			}
		}
	};
}
