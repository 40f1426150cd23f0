/*
 * Declares the native iecore.dll functions for the crop tool of a view. The crop tool's handle
 * comes from a view handle, and the other functions take it as their first argument. Settings use
 * the combined write-flag and new-value shape. The boolean options share one export that is keyed
 * by an option index. Refresh, cancel and crop are plain actions that take only the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
	/// <summary>
	///  Internal class to manage the crop tool interaction
	/// </summary>
	internal class TIECropToolInteraction
	{
		/// <summary>
		/// The option indexes run from 0 to 4 with no gaps. They are passed as the option argument
		/// of TIECropToolInteractionOptionsGetSet, so a new option must take the next free number.
		/// </summary>
		internal const Int32 OptionAllowResizing = 0;
		internal const Int32 OptionAllowRotating = 1;
		internal const Int32 OptionAllowMoving = 2; 
		internal const Int32 OptionSideGripsRespectLocks = 3; 
		internal const Int32 OptionSizeLocksAreMinimums = 4;

		[DllImport("iecore.dll")]
		public static extern UInt64 TImageEnViewGetCropToolInteraction(UInt64 hview);

		[DllImport("iecore.dll")]
		public static extern Boolean TIECropToolInteractionDrawGuides(UInt64 handle, Boolean write, Boolean newValue);

		[DllImport("iecore.dll")]
		public static extern double TIECropToolInteractionLockAspectRatio(UInt64 handle, Boolean write, double newValue);

		[DllImport("iecore.dll")]
		public static extern Int32 TIECropToolInteractionLockWidth(UInt64 handle, Boolean write, Int32 newValue);

		[DllImport("iecore.dll")]
		public static extern Int32 TIECropToolInteractionLockHeight(UInt64 handle, Boolean write, Int32 newValue);

		[DllImport("iecore.dll")]
		public static extern Int32 TIECropToolInteractionAntialiasMode(UInt64 handle, Boolean write, Int32 newValue);

		[DllImport("iecore.dll")]
		public static extern Int32 TIECropToolInteractionGetSetMode(UInt64 handle, Boolean write, Int32 newValue);


		/// <summary>
		/// One export serves all five boolean options, which are chosen by index. An index outside
		/// 0–4 has no matching constant here.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Boolean TIECropToolInteractionOptionsGetSet(UInt64 hview, Boolean write, Int32 option, Boolean value);
		//  OptionAllowResizing,  OptionAllowRotating,  OptionAllowMoving,
		//  OptionSideGripsRespectLocks,  OptionSizeLocksAreMinimums

		[DllImport("iecore.dll")]
		public static extern Boolean TIECropToolInteractionSelected(UInt64 handle, Boolean write, Boolean newValue);

		/// <summary>
		/// Refresh, Cancel and Crop return nothing, so managed code gets no success or failure
		/// result from them.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIECropToolInteractionRefresh(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern void TIECropToolInteractionCancel(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern void TIECropToolInteractionCrop(UInt64 handle);
		
	}
}
