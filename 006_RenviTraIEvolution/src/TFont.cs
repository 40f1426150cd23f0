/*
 * Native accessors in iecore.dll for font properties; each takes a 64-bit handle, a write flag and
 * a value of the property's type.
 */
using System;
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TFont
	{
		[DllImport("iecore.dll")]
		public static extern void TFontColor(ulong handle, bool write, ref IERGB val);
		[DllImport("iecore.dll")]
		public static extern int TFontHeight(ulong handle, bool write, int val);
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TFontName(ulong handle, bool write, string val);
		[DllImport("iecore.dll")]
		public static extern int TFontSize(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TFontStyle(ulong handle, bool write, int prop, bool val);
	}
}
