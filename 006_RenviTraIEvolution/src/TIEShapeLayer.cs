/*
 * Int accessors for a shape layer's shape and modifier, following the handle, write flag, value
 * pattern.
 */
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEShapeLayer
	{
		[DllImport("iecore.dll")]
		public static extern int TIEShapeLayerShape(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEShapeLayerShapeModifier(ulong handle, bool write, int val);
	}
}
