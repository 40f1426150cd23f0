/*
 * Declares the native iecore.dll functions for the JPEG marker list of an image's I/O parameters.
 * They get the list handle, clear the list, and delete the markers of one type.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage JPEG Marker list
	/// </summary>
	internal class TIEMarkerList
	{

		[DllImport("iecore.dll")]
		public static extern ulong TIOParamsValsJPEGMakerList(ulong paramshandle);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsJPEGMarkerListClear(ulong handle);

		/// <summary>
		/// markerType is a single Byte.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsJPEGMarkerListDeleteMarkerInstances(ulong handle, Byte markerType);
	}

}
