/*
 * Native accessors for a text layer. TIETextLayerFont returns a ulong handle of the same type that
 * the TFont accessors take, so its result can be passed to them.
 */
using System;
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIETextLayer
	{
		[DllImport("iecore.dll")]
		public static extern int TIETextLayerAlignment(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern int TIETextLayerLayout(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TIETextLayerAutoSize(ulong handle, bool write, bool val);
		/// <summary>
		/// The text goes out as UTF-16, and the result is a raw IntPtr that the caller converts.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIETextLayerText(ulong handle, bool write, string val);
		[DllImport("iecore.dll")]
		public static extern ulong TIETextLayerFont(ulong handle);
		[DllImport("iecore.dll")]
		public static extern int TIETextLayerBorderShape(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern bool TIETextLayerReadOnly(ulong handle, bool write, bool val);
		[DllImport("iecore.dll")]
		public static extern void TIETextLayerActivateEditor(ulong handle);
		/// <summary>
		/// EnlargeOnly is marshalled as a 4-byte BOOL, like every other bool here.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIETextLayerSizeToText(ulong handle, bool EnlargeOnly);
	}
}
