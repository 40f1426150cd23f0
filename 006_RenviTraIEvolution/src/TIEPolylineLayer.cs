/*
 * Native calls on a polyline layer addressed by its 64-bit handle: point access by index, a point
 * count, bulk setting from an array or from an int shape code, adding and removing single points,
 * and simplification.
 */
using System;
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEPolylineLayer
	{
		[DllImport("iecore.dll")]
		public static extern bool TIEPolylineLayerPolylineClosed(ulong handle, bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerPoints(ulong handle, int index, ref IEPoint val);
		[DllImport("iecore.dll")]
		public static extern int TIEPolylineLayerPointCount(ulong handle);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerLineColor(ulong handle, bool write, ref IERGB val);
		[DllImport("iecore.dll")]
		public static extern int TIEPolylineLayerLineWidth(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerClearAllPoints(ulong handle);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerSetPoints(ulong handle, [In] [Out] [MarshalAs(UnmanagedType.LPArray)] IEPoint[] Points, int Count, bool ClosePolyline);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerSetPoints2(ulong handle, int Shape, bool ClosePolyline);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerAddPoint(ulong handle, int X, int Y);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerRemovePoint(ulong handle, int Index);
		[DllImport("iecore.dll")]
		public static extern void TIEPolylineLayerSimplifyPolygon(ulong handle, int MaxPoints);
	}
}
