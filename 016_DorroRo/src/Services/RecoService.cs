/*
 * Runs recommendation lookups in the native library and wraps the results as domain objects.
 * GetInstance stores the native API handle in vapi, and every search passes that handle as its
 * first argument. Until GetInstance runs, vapi is zero. Each search returns null when the native
 * call gives a zero pointer; otherwise it wraps the pointer in a Reco, RecoDomain or one of their
 * list types. Id collections are copied into int arrays with an explicit count, names are sent as
 * ANSI strings, and the URL lookup copies then frees its native string.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

using DorroRo.Domain;

namespace DorroRo.Services
{
    public class RecoService : AbstractDalverexService< RecoService >
	{
		[DllImport( "dorroro.dll" )]		
		private static extern System.IntPtr 					RecoService_getRecoUrl( System.IntPtr vapi, int recoId );
		[DllImport( "dorroro.dll" )]		
		private static extern System.IntPtr 					RecoService_searchAllDomains( System.IntPtr vapi );
		[DllImport( "dorroro.dll" )]		
		private static extern System.IntPtr 					RecoService_searchAllRecos( System.IntPtr vapi );
		[DllImport( "dorroro.dll" )]		
		private static extern System.IntPtr 					RecoService_searchAllRecosByProductIds( System.IntPtr vapi, int[] productIds, int nproductIds );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchByDomainIds( System.IntPtr vapi, int[] recoDomainIds, int nrecoDomainIds );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchById( System.IntPtr vapi, int recoId );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchByIndicationGroupIds( System.IntPtr vapi, int[] indicationGroupIds, int nindicationGroupIds );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchByName( System.IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string name );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchDomainById( System.IntPtr vapi, int recoDomainId );
		[DllImport( "dorroro.dll" )]
		private static extern System.IntPtr 					RecoService_searchDomainByName( System.IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string name );

		/// <summary>
		/// The native API handle that every exported call needs; set only by GetInstance.
		/// </summary>
		private System.IntPtr                                   vapi;

		internal override RecoService GetInstance(  System.IntPtr vapi ) 
		{
			// Storing the handle and returning this instance means the same object serves all
			// later calls made through it.
			this.vapi = vapi;
			return this;
		}

		public string		GetRecoUrl( int recoId ) 
		{ 
			string _RetVariable;
			// A zero pointer yields an empty string rather than null.
			System.IntPtr aresult = RecoService_getRecoUrl( vapi, recoId );
			if( aresult != System.IntPtr.Zero ) {
				_RetVariable = Marshal.PtrToStringAnsi(aresult);
				// The text must be copied before the release, since the native buffer can't be
				// read after it is freed.
				ProductLine.String_release( aresult );
			}
			else
				_RetVariable = "";
			
			return _RetVariable;
		}
		public RecoDomainList		SearchAllDomains() 
		{
			System.IntPtr aresult = RecoService_searchAllDomains( vapi );
			if( aresult != System.IntPtr.Zero )
				return new RecoDomainList( aresult );
			return null;
		}
		public RecoList				SearchAllRecos() 
		{
			System.IntPtr aresult = RecoService_searchAllRecos( vapi );
			if( aresult != System.IntPtr.Zero )
				return new RecoList( aresult );
			return null;
		}
		public RecoList				SearchAllRecosByProductIds( IEnumerable<int> productIds) 
		{
			// The enumerable is copied into an int array so it can be passed to native code with
			// its length. For example, ids {4, 9, 12} become a three-element array and a count of
			// 3; an empty input gives a count of 0. A null input makes the List constructor throw
			// before any native call.
			int[] solved_productIds = new List<int>(productIds).ToArray();
			System.IntPtr aresult = RecoService_searchAllRecosByProductIds( vapi, solved_productIds, solved_productIds.Length);
			if( aresult != System.IntPtr.Zero )
				return new RecoList( aresult );
			return null;
		}
		
		public RecoList				SearchByDomainIds(IEnumerable<int> recoDomainIds)	
		{
			int[] solved_recoDomainIds = new List<int>(recoDomainIds).ToArray();
			System.IntPtr aresult = RecoService_searchByDomainIds( vapi, solved_recoDomainIds, solved_recoDomainIds.Length);
			if( aresult != System.IntPtr.Zero )
				return new RecoList( aresult );
			return null;
		}
		public Reco				SearchById( int recoId ) 
		{
			System.IntPtr aresult = RecoService_searchById( vapi, recoId );
			// A zero pointer means no recommendation with this id and is returned as null.
			if( aresult != System.IntPtr.Zero )
				return new Reco( aresult );
			return null;
		}
		public RecoList				SearchByIndicationGroupIds(IEnumerable<int> indicationGroupIds)	
		{
			int[] solved_indicationGroupIds = new List<int>(indicationGroupIds).ToArray();
            System.IntPtr aresult = RecoService_searchByIndicationGroupIds( vapi, solved_indicationGroupIds, solved_indicationGroupIds.Length );
			if( aresult != System.IntPtr.Zero )
				return new RecoList( aresult );
			return null;
		}
		public RecoList				SearchByName( string name ) 
		{
			// The name is marshaled as a null-terminated ANSI string, per the LPStr attribute.
			System.IntPtr aresult = RecoService_searchByName( vapi, name );
			if( aresult != System.IntPtr.Zero )
				return new RecoList( aresult );
			return null;
		}
		public RecoDomain			SearchDomainById( int recoDomainId ) 
		{
			System.IntPtr aresult = RecoService_searchDomainById( vapi, recoDomainId );
			// Returns null for a zero pointer; otherwise the caller owns the new RecoDomain and
			// should Dispose it.
			if( aresult != System.IntPtr.Zero )
				return new RecoDomain( aresult );
			return null;
		}
		public RecoDomainList		SearchDomainByName( string name ) 
		{
			System.IntPtr aresult = RecoService_searchDomainByName( vapi, name );
			if( aresult != System.IntPtr.Zero )
				return new RecoDomainList( aresult );
			return null;
		}
	}
}
