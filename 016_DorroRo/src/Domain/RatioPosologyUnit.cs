/*
 * Wraps a native record that pairs a posology unit with a float ratio, plus a native list of such
 * records. Property reads go straight to exported getters through the handle kept in the base
 * class. The list class gives the generic base list its native item, count and release functions,
 * and GetInstance turns each item pointer into a RatioPosologyUnit. Dispose or, failing that, the
 * finalizer frees the native record.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class RatioPosologyUnit : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr RatioPosologyUnit_getPosologyUnit( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern float			RatioPosologyUnit_getRatioOfPosologyUnitOverDispensingUnit( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			RatioPosologyUnit_release( System.IntPtr list );

		internal RatioPosologyUnit( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~RatioPosologyUnit()
		{
            // Dispose zeroes the handle, so a disposed object is not released again here.
            if (_pointer != System.IntPtr.Zero )
			{
				RatioPosologyUnit_release( _pointer );
            }
		}

		public void Dispose() 
		{
			RatioPosologyUnit_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public PosologyUnit PosologyUnit	
		{
			get  
			{
				var p = RatioPosologyUnit_getPosologyUnit( _pointer );
				// A zero pointer from the native side is reported as null rather than wrapped.
				if ( p != System.IntPtr.Zero) 
				{
					return new PosologyUnit(p);
				}
				return null;
			}
		}
		public float	RatioOfPosologyUnitOverDispensingUnit	
		{
			get  
			{
				// The ratio is not cached; each read calls into the native library again.
				return RatioPosologyUnit_getRatioOfPosologyUnitOverDispensingUnit( _pointer );
			}
		}
	};
	
	public class RatioPosologyUnitList : AbstractDalverexList<RatioPosologyUnit>
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern System.IntPtr RatioPosologyUnitList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern int  RatioPosologyUnitList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern void RatioPosologyUnitList_release( System.IntPtr list );


		internal RatioPosologyUnitList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< RatioPosologyUnit >.GetItemDelegate   )RatioPosologyUnitList_getItem, 
																				(AbstractDalverexList< RatioPosologyUnit >.GetCountDelegate   )RatioPosologyUnitList_getCount, 
																				(AbstractDalverexList< RatioPosologyUnit >.ReleaseDelegate    )RatioPosologyUnitList_release )
		{
		}
		
		internal override RatioPosologyUnit GetInstance( System.IntPtr value ) 
		{
			return new RatioPosologyUnit( value );
		}
	}
}
