/*
 * Declares the native iecore.dll functions for the imaging annotations held in an image's I/O
 * parameters. An annotation handle comes from a parameters handle. It can then be cleared,
 * assigned from another one, counted, or moved to and from a vector view given by its view handle.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage Imaging Annotator
	/// </summary>
	internal class TIEImagingAnnot
	{


		[DllImport("iecore.dll")]
		public static extern UInt64 TIOParamsValsGetImagingAnnot(UInt64 paramshandle);

		/// <summary>
		/// Unlike the IPTC list, the user-changed flag here can be set as well as read.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotSetUserChanged(UInt64 handle, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIOParamsValsImagingAnnotGetUserChanged(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotClear(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotAssign(UInt64 handle, UInt64 sourcehandle);

		/// <summary>
		/// The copy-to and copy-from calls both take a second handle for the target view, so the
		/// direction depends only on which function is called.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotCopyToTImageEnVect(UInt64 handle, UInt64 targethview);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotCopyFromTImageEnVect(UInt64 handle, UInt64 targethview);
		
		/// <summary>
		/// Antialias is a plain BOOL flag passed along with the view handle.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsImagingAnnotDrawToBitmap(UInt64 handle, UInt64 targethview, Boolean antialias);
	
		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsImagingAnnotGetObjectsCount(UInt64 handle);

	}
}
