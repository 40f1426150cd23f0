/*
 * Declares one native test entry point that returns a raw pointer.
 */
using System;
using System.Runtime.InteropServices;
using RenviTra.IEvolution;

namespace RenviTra.IEvolution
{
	internal class TIETests
	{
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIETest(int param1);
	}
}
