/*
 * Declares the native iecore.dll functions that read and change scanner or camera acquisition
 * settings, as static extern methods that the wrapper calls through P/Invoke. A settings handle
 * comes first from a single-view or multi-view handle. That UInt64 is then the first argument of
 * every other function here. Most settings share one shape: a write flag and a new value go in and
 * the setting's type comes out, so each setting needs only one export. The rest are queries on the
 * handle or work on the source list and the selected source.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage Acquire Options
	/// </summary>
	internal class TIEAcquireParams
	{

		/// <summary>
		/// Turns a view handle into the acquisition-settings handle. Either this call or the
		/// multi-view one below must come before any other function in this class.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern UInt64 TImageEnViewGetAcquireParams(UInt64 hview);

		[DllImport("iecore.dll")]
		public static extern UInt64 TImageEnMViewGetAcquireParams(UInt64 hmulti);

		/// <summary>
		/// The managed Boolean parameters and return are marshaled as 4-byte Win32 BOOL values by
		/// default, as in every Boolean export in this class.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsAbortingGetSet(UInt64 handle, Boolean write, Boolean newValue);

		/// <summary>
		/// PixelType is a plain Int32 code, passed as the same kind of value the PixelType accessor
		/// below takes and returns.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsIsPixelTypeSupported(UInt64 handle, Int32 PixelType);

		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsVisibleDialog(UInt64 handle, Boolean write, Boolean newValue);

		/// <summary>
		/// ssDest is a native handle to a destination list, not a managed collection. Apis and
		/// bNameOnly are forwarded unchanged.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIEAcquireParamsFillListWithSources(UInt64 handle, UInt64 ssDest, Int32 Apis, Boolean bNameOnly);

		/// <summary>
		/// The result is a raw pointer, not a string. CharSet only affects string parameters, so
		/// the caller must turn the pointer into a string itself, for example with
		/// Marshal.PtrToStringUni.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIEAcquireParamsGetSelectedSource(UInt64 handle);

		/// <summary>
		/// The explicit LPWStr marshaling passes the source name as a null-terminated UTF-16
		/// string, which matches the Unicode pointer that the getter above returns.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern void TIEAcquireParamsSetSelectedSource(UInt64 handle, [InAttribute()][MarshalAs(UnmanagedType.LPWStr)] String source);

		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsAcquireFrameEnabled(UInt64 handle, Boolean write, Boolean newValue);
		
		/// <summary>
		/// The four frame edges are separate double accessors, so changing a whole frame takes four
		/// write calls.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsAcquireFrameBottom(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsAcquireFrameLeft(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsAcquireFrameRight(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsAcquireFrameTop(UInt64 handle, Boolean write, double newValue);

		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsAutoFeed(UInt64 handle, Boolean write, Boolean newValue);
		
		[DllImport("iecore.dll")]
		public static extern int TIEAcquireParamsBitDepth(UInt64 handle, Boolean write, Int32 newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsBrightness(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsContrast(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsDuplexEnabled(UInt64 handle, Boolean write, Boolean newValue);
		
		/// <summary>
		/// Takes only the handle and has no write flag, so from managed code this value can only be
		/// read.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsDuplexSupported(UInt64 handle);
		
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsFeederEnabled(UInt64 handle, Boolean write, Boolean newValue);
		
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsFeederLoaded(UInt64 handle);
		
		[DllImport("iecore.dll")]
		public static extern int TIEAcquireParamsOrientation(UInt64 handle, Boolean write, Int32 newValue);
		
		[DllImport("iecore.dll")]
		public static extern Boolean TIEAcquireParamsPaperDetectable(UInt64 handle);
		
		/// <summary>
		/// The physical height and width are read-only as well, with no write flag and no new-value
		/// parameter.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsPhysicalHeight(UInt64 handle);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsPhysicalWidth(UInt64 handle);
		
		[DllImport("iecore.dll")]
		public static extern int TIEAcquireParamsPixelType(UInt64 handle, Boolean write, Int32 newValue);
		
		[DllImport("iecore.dll")]
		public static extern int TIEAcquireParamsRotation(UInt64 handle, Boolean write, Int32 newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsThreshold(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsXResolution(UInt64 handle, Boolean write, double newValue);
		
		[DllImport("iecore.dll")]
		public static extern double TIEAcquireParamsYResolution(UInt64 handle, Boolean write, double newValue);

	}
}
