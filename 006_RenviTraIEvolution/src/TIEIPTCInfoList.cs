/*
 * Declares the native iecore.dll functions for the IPTC item list of an image's I/O parameters.
 * The list handle comes from a parameters handle. Items are then reached by index, and each item
 * has a string, a record number and a data set number. Add, insert, delete, clear and copy change
 * the list. Index lookup searches by record and data set.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage IPTC list
	/// </summary>
	internal class TIEIPTCInfoList
	{

		/// <summary>
		/// Gets the list handle from the parameters handle. Every other function in this class
		/// takes that handle.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern ulong TIOParamsValsIPTCInfoList(ulong paramshandle);

		/// <summary>
		/// The returned IntPtr is a native UTF-16 pointer, not a managed string. Callers must
		/// marshal it themselves.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIOParamsValsIPTCGetStringItem(ulong handle, Int32 idx);

		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern void TIOParamsValsIPTCSetStringItem(ulong handle, Int32 idx, [InAttribute()][MarshalAs(UnmanagedType.LPWStr)] String instr);

		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsIPTCGetRecordNumber(ulong handle, Int32 idx);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsIPTCSetRecordNumber(ulong handle, Int32 idx, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsIPTCGetDataSet(ulong handle, Int32 idx);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsIPTCSetDataSet(ulong handle, Int32 idx, Int32 val);

		/// <summary>
		/// Returns an Int32, which insert lacks. The new item is identified by its record number,
		/// data set and LPWStr string.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern Int32 TIOParamsValsIPTCAddStringItem(ulong handle, Int32 RecordNumber, Int32 DataSet, [InAttribute()][MarshalAs(UnmanagedType.LPWStr)] String instr);

		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern void TIOParamsValsIPTCInsertStringItem(ulong handle, Int32 idx, Int32 RecordNumber, Int32 DataSet, [InAttribute()][MarshalAs(UnmanagedType.LPWStr)] String instr);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsIPTCClear(ulong handle);

		/// <summary>
		/// Searches by record number and data set and returns an Int32. That result is the idx
		/// value that the item accessors expect.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsIPTCIndexOf(ulong handle, Int32 RecordNumber, Int32 DataSet);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsIPTCDeleteItem(ulong handle, Int32 idx);

		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsIPTCGetCount(ulong handle);

		/// <summary>
		/// Takes both a source handle and a destination handle. Both are IPTC list handles obtained
		/// as shown above.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsIPTCCopyTo(ulong handle, ulong desthandle);

		[DllImport("iecore.dll")]
		public static extern Boolean TIOParamsValsIPTCGetUserChanged(ulong handle);

	}

}
