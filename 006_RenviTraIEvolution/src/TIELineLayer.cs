/*
 * Native accessors and actions for a line layer in iecore.dll. Property calls share the handle,
 * write flag, value shape, while SizeToFit and ActivateEditor take only the handle.
 */
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIELineLayer
	{
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerLabelShape(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerLabelAlignment(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern void TIELineLayerLinePoints(ulong handle, bool write, ref IERect val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerStartShape(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerEndShape(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerShapeSize(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern void TIELineLayerSizeToFit(ulong handle);
		[DllImport("iecore.dll")]
		public static extern void TIELineLayerActivateEditor(ulong handle);
		[DllImport("iecore.dll")]
		public static extern void TIELineLayerLineColor(ulong handle, bool write, ref IERGB val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerLineWidth(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIELineLayerLineCurve(ulong handle, bool write, double val);
	}
}
