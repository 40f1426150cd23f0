/*
 * Native accessors for a soft-shadow object reached through a 64-bit handle. They use the handle,
 * write flag, value shape with int, double and bool values, and colour goes through a ref struct.
 */
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEVSoftShadow
	{
		[DllImport("iecore.dll")]
		public static extern bool TIEVSoftShadowEnabled(ulong handle, bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern int TIEVSoftShadowIntensity(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEVSoftShadowOffsetX(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIEVSoftShadowOffsetY(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern double TIEVSoftShadowRadius(ulong handle, bool write, double val);
		[DllImport("iecore.dll")]
		public static extern void TIEVSoftShadowColor(ulong handle, bool write, ref IERGB val);
		/// <summary>
		/// Takes two handles, the object's own first and Source second, and returns nothing.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIEVSoftShadowAssign(ulong handle, ulong Source);
	}
}
