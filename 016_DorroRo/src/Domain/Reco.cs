/*
 * Wraps two kinds of native records, a Reco and a RecoDomain, with a native list type for each.
 * Each bean keeps its handle in the base class's _pointer and calls an exported getter on every
 * property read, with no caching. String getters are copied through PtrToStringAnsi. A
 * RecoDomain's Recos property returns a RecoList over the native list that domain exposes. Each
 * list class gives the generic base list its native item, count and release functions, and
 * overrides GetInstance to wrap item pointers. Dispose or the finalizer frees each native object.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class Reco : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern int			Reco_getId( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr			Reco_getName( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr			Reco_getUrlAsString( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			Reco_release( System.IntPtr list );

		internal Reco( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~Reco()
		{
            // Dispose zeroes the handle, so this skips a second release.
            if (_pointer != System.IntPtr.Zero )
			{
				Reco_release( _pointer );
            }
		}

		public void Dispose() 
		{
			Reco_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public int		Id	
		{
			get  
			{
				return Reco_getId( _pointer );
			}
		}
		public string		Name	
		{
			get  
			{
				// Returns null if the native getter gives a zero pointer; otherwise returns a
				// managed copy of the ANSI text.
				return Marshal.PtrToStringAnsi( Reco_getName( _pointer ) );
			}
		}
		public string		UrlAsString	
		{
			get  
			{
				return Marshal.PtrToStringAnsi( Reco_getUrlAsString( _pointer ) );
			}
		}
	};
	
	public class RecoList : AbstractDalverexList< Reco >
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern	System.IntPtr 	RecoList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern	int  			RecoList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern	void 			RecoList_release( System.IntPtr list );

		internal RecoList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< Reco >.GetItemDelegate   )RecoList_getItem, 
																		  (AbstractDalverexList< Reco >.GetCountDelegate   )RecoList_getCount, 
																		  (AbstractDalverexList< Reco >.ReleaseDelegate    )RecoList_release )
		{
		}

		/// <summary>
		/// Used by the base list to wrap a raw item pointer as a Reco.
		/// </summary>
		internal override Reco GetInstance( System.IntPtr value ) 
		{
			return new Reco( value );
		}
	}

	public class RecoDomain : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern int				RecoDomain_getId( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr				RecoDomain_getName( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr				RecoDomain_getRecos( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern RecoDomainType	RecoDomain_getType( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void				RecoDomain_release( System.IntPtr list );

		internal RecoDomain( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~RecoDomain()
		{
            // Same guard as in Reco: a handle zeroed by Dispose is not released again.
            if (_pointer != System.IntPtr.Zero )
			{
				RecoDomain_release( _pointer );
            }
		}

		public void Dispose() 
		{
			RecoDomain_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public int				Id	
		{
			get  
			{
				return RecoDomain_getId( _pointer );
			}
		}
		public string				Name	
		{
			get  
			{
				return Marshal.PtrToStringAnsi( RecoDomain_getName( _pointer ) );
			}
		}
		
		public RecoList				Recos	
		{
			get  
			{
				// A new RecoList is built on every read and is never checked for a zero pointer.
				// Disposing it is separate from disposing this domain.
				return new RecoList( RecoDomain_getRecos( _pointer ) );
			}
		}
		public RecoDomainType	Type	
		{
			get  
			{
				// The domain type is returned by value from the native getter.
				return RecoDomain_getType( _pointer );
			}
		}
	};

	public class RecoDomainList : AbstractDalverexList< RecoDomain >
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern	System.IntPtr 	RecoDomainList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern	int  			RecoDomainList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern	void 			RecoDomainList_release( System.IntPtr list );

		internal RecoDomainList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< RecoDomain >.GetItemDelegate   )RecoDomainList_getItem, 
																		  (AbstractDalverexList< RecoDomain >.GetCountDelegate   )RecoDomainList_getCount, 
																		  (AbstractDalverexList< RecoDomain >.ReleaseDelegate    )RecoDomainList_release )
		{
		}

		/// <summary>
		/// Used by the base list to wrap a raw item pointer as a RecoDomain.
		/// </summary>
		internal override RecoDomain GetInstance( System.IntPtr value ) 
		{
			return new RecoDomain( value );
		}
	}
}
