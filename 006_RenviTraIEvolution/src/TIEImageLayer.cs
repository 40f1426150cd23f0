/*
 * Native operations on an image layer, each addressed by the layer's 64-bit handle.
 */
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEImageLayer
	{
		[DllImport("iecore.dll")]
		public static extern bool TIEImageLayerCropAlpha(ulong handle);
		[DllImport("iecore.dll")]
		public static extern void TIEImageLayerClear(ulong handle, IERGB FillColor, int Width, int Height);
		[DllImport("iecore.dll")]
		public static extern void TIEImageLayerRestoreSize(ulong handle);
	}
}
