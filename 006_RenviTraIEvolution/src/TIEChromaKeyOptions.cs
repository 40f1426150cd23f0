/*
 * Chroma-key settings of a view: TImageEnViewChromaKeyOptions turns a view handle into a ulong
 * options handle, and the other accessors here take that options handle as their first argument.
 */
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIEChromaKeyOptions
	{
		[DllImport("iecore.dll")]
		public static extern ulong TImageEnViewChromaKeyOptions(ulong hview);
		[DllImport("iecore.dll")]
		public static extern int TIEChromaKeyOptionsGetSetMode(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern void TIEChromaKeyOptionsGetSetKeyColor(ulong handle, bool write, ref IERGB result);
		[DllImport("iecore.dll")]
		public static extern int TIEChromaKeyOptionsGetSetSaturation(ulong handle, bool write, int val);
		[DllImport("iecore.dll")]
		public static extern double TIEChromaKeyOptionsGetSetTolerance(ulong handle, bool write, double val);
	}
}
