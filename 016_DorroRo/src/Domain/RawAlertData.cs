/*
 * Wraps a native alert record and a native list of such records. RawAlertData reads two integer
 * ids, a DrugType and two strings from exported getters using the handle kept in the base class.
 * The strings are copied into managed strings. The list class passes its native item, count and
 * release functions to the generic base list, with GetInstance wrapping each item. The record is
 * freed through Dispose or the finalizer.
 */
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class RawAlertData : DalverexBean
	{
		[DllImport( "dorroro.dll" )]
		internal static extern int			RawAlertData_getDrugId( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern DrugType 	RawAlertData_getDrugType( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern int			RawAlertData_getId( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr			RawAlertData_getName( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern System.IntPtr			RawAlertData_getType( System.IntPtr instance );
		[DllImport( "dorroro.dll" )]
		internal static extern void			RawAlertData_release( System.IntPtr list );

		internal RawAlertData( System.IntPtr pointer ) : base( pointer ) {}

		// release resources in C
		~RawAlertData()
		{
            // Guards against a second release after Dispose has zeroed the handle.
            if (_pointer != System.IntPtr.Zero )
			{
				RawAlertData_release( _pointer );
            }
		}

		public void Dispose() 
		{
			RawAlertData_release( _pointer );
			_pointer = System.IntPtr.Zero;
		}

		public int		DrugId	
		{
			get  
			{
				return RawAlertData_getDrugId( _pointer );
			}
		}
		public DrugType 	DrugType 	
		{
			get  
			{
				// The DrugType comes back by value from the native getter; no wrapper or release
				// is involved.
				return RawAlertData_getDrugType( _pointer );
			}
		}
		public int		Id	
		{
			get  
			{
				return RawAlertData_getId( _pointer );
			}
		}
		public string		Name	
		{
			get  
			{
				// PtrToStringAnsi copies the ANSI characters up to the terminating null into a new
				// managed string, and gives null for a zero pointer. No release call follows for
				// the native buffer.
				return Marshal.PtrToStringAnsi( RawAlertData_getName( _pointer ) );
			}
		}
		public string		Type	
		{
			get  
			{
				return Marshal.PtrToStringAnsi( RawAlertData_getType( _pointer ) );
			}
		}
	};
	
	public class RawAlertDataList : AbstractDalverexList<RawAlertData>
	{
		[DllImport( "dorroro.dll" )]		
		internal static extern System.IntPtr RawAlertDataList_getItem( System.IntPtr list, int index );

		[DllImport( "dorroro.dll" )]		
		internal static extern int  RawAlertDataList_getCount( System.IntPtr list );

		[DllImport( "dorroro.dll" )]
		internal static extern void RawAlertDataList_release( System.IntPtr list );


		internal RawAlertDataList( System.IntPtr pointer ) : base( pointer, (AbstractDalverexList< RawAlertData >.GetItemDelegate   )RawAlertDataList_getItem, 
																			(AbstractDalverexList< RawAlertData >.GetCountDelegate   )RawAlertDataList_getCount, 
																			(AbstractDalverexList< RawAlertData >.ReleaseDelegate    )RawAlertDataList_release )
		{
		}
		
		internal override RawAlertData GetInstance( System.IntPtr value ) 
		{
			return new RawAlertData( value );
		}
	}
}
