/*
 * Declares the native iecore.dll functions for the DICOM tag collection of an image's I/O
 * parameters. The collection handle comes from a parameters handle. Tags can then be found by
 * index or by group and element pairs, and they can be read as strings or numbers, written,
 * deleted, counted and copied. Each string result comes back as a raw pointer that the caller must
 * convert.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage Dicom Tags
	/// </summary>
	internal class TIEDicomTags
	{

		/// <summary>
		/// This returns the tag collection handle that every other function here takes, except the
		/// description lookup that uses only group and element.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern ulong TIOParamsValsDICOMTags(ulong paramshandle);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsDICOMTagsClear(ulong handle);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsDICOMTagsAssign(ulong handle, ulong Source_handle);

		/// <summary>
		/// Searches by the group and element pair and returns an Int32 index. That index is the one
		/// the index-based getters and deleters below expect.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsDICOMTagsIndexOf(ulong handle, Int32 Group, Int32 Element);

		/// <summary>
		/// The result is an IntPtr. CharSet does not convert return pointers, so the caller reads
		/// it with Marshal.PtrToStringUni or a similar method.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIOParamsValsDICOMTagsGetTagString(ulong handle, Int32 index);

		[DllImport("iecore.dll")]
		public static extern void TIOParamsValsDICOMTagsDeleteTag(ulong handle, Int32 index);

		[DllImport("iecore.dll")]
		public static extern Int32 TIOParamsValsDICOMTagsGetCount(ulong handle);

		[DllImport("iecore.dll")]
		public static extern void TIEDicomTagsDeleteGroup(ulong handle, Int32 Group);

		[DllImport("iecore.dll")]
		public static extern void TIEDicomTagsDeleteTag2(ulong handle, Int32 Group, Int32 Element, Boolean DeleteAllInstances);

		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIEDicomTagsGetTagDescription(ulong handle, Int32 Index);

		/// <summary>
		/// Takes no collection handle. The description depends only on the group and element
		/// numbers.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIEDicomTagsGetTagDescription2(Int32 Group, Int32 Element);

		/// <summary>
		/// Default is the caller's fallback number and is passed through unchanged along with the
		/// index.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern double TIEDicomTagsGetTagNumeric(ulong handle, Int32 Index, double Default);

		[DllImport("iecore.dll")]
		public static extern double TIEDicomTagsGetTagNumeric2(ulong handle, Int32 Group, Int32 Element, double Default);

		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIEDicomTagsGetTagString2(ulong handle, Int32 Group, Int32 Element);

		/// <summary>
		/// ReplaceIfExist is passed to the native side along with the value. Both setters take it,
		/// so the numeric and string writers behave the same way on an existing tag.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIEDicomTagsSetTagNumeric(ulong handle, Int32 Group, Int32 Element, double Value, Boolean ReplaceIfExist);

		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern void TIEDicomTagsSetTagString(ulong handle, Int32 Group, Int32 Element, [InAttribute()][MarshalAs(UnmanagedType.LPWStr)] String Value, Boolean ReplaceIfExist);
		
		[DllImport("iecore.dll")]
		public static extern Boolean TIEDicomTagsSorted(ulong handle, Boolean write, Boolean newValue);

	}

}
