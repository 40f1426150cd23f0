/*
 * Declares the native iecore.dll functions for one layer of a view. A layer handle comes from a
 * view handle and an Int32 index. Most properties use the combined write-flag and new-value shape.
 * Colors go through ref structs. Related objects, such as the mask and the soft shadow, come back
 * as further UInt64 handles. The conversion functions map screen coordinates to bitmap
 * coordinates, and the other way round, for one axis at a time.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
	/// <summary>
	/// Internal class to manage layers
	/// </summary>
	internal class TIELayer
	{

		/// <summary>
		/// The index is passed as a plain Int32. The returned UInt64 is the handle that every other
		/// function in this class takes first.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern UInt64 TImageEnViewGetLayer(UInt64 hview, Int32 index);

		// Layer Properties

		[DllImport("iecore.dll")]
		public static extern int TIELayerWidth(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern int TIELayerHeight(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern int TIELayerOperation(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerMagnifyEnabled(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern double TIELayerMagnifyRate(UInt64 handle, Boolean write, double val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerMagnifyStyle(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerLocked(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerCropped(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerPosX(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerPosY(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerTransparency(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerVisibleBox(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerVisible(UInt64 handle, Boolean write, Boolean val);

		/// <summary>
		/// Converts one axis per call from screen to bitmap coordinates. The bitmap-to-screen pair
		/// below does the opposite, so a point needs two calls.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerConvXScr2Bmp(UInt64 handle, Int32 x);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerConvYScr2Bmp(UInt64 handle, Int32 y);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerSelectable(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerConvXBmp2Scr(UInt64 handle, Int32 x);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerConvYBmp2Scr(UInt64 handle, Int32 y);

		/// <summary>
		/// String parameters marshal as LPWStr because CharSet is Unicode. The name still comes
		/// back as a raw IntPtr that the caller must read itself.
		/// </summary>
		[DllImport("iecore.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr TIELayerName(UInt64 handle, Boolean write, String val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerIsMask(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerMagnifySource(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerResampleFilter(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerUseResampleFilter(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerDrawOuter(UInt64 handle, Boolean write, Boolean val);

		/// <summary>
		/// Rotation and its center are doubles, so they keep their fractions. Opacity is a double
		/// too, unlike the Int32 Transparency accessor.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Double TIELayerRotate(UInt64 handle, Boolean write, Double val);

		[DllImport("iecore.dll")]
		public static extern Double TIELayerRotateCenterX(UInt64 handle, Boolean write, Double val);

		[DllImport("iecore.dll")]
		public static extern Double TIELayerRotateCenterY(UInt64 handle, Boolean write, Double val);

		[DllImport("iecore.dll")]
		public static extern Double TIELayerOpacity(UInt64 handle, Boolean write, Double val);

		// Layer Methods

		[DllImport("iecore.dll")]
		public static extern void TIELayerAssign(UInt64 handle, UInt64 sourcehandle);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerAntialias(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerAspectRatioLocked(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerAlphaEdgeFeathering(UInt64 handle, Boolean write, Int32 val);

		/// <summary>
		/// The color is passed by ref and the function returns void, so any value read back has to
		/// arrive through the same IERGB struct.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIELayerBorderColor(UInt64 handle, Boolean write, ref IERGB val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerBorderWidth(UInt64 handle, Boolean write, Int32 val);

		/// <summary>
		/// Takes only input values and returns nothing, so the conversion gives no result to
		/// managed code.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIELayerConvertToImageLayer(UInt64 handle, Double QualityFactor, Boolean CropAlpha);

		/// <summary>
		/// Both fill color accessors use an IERGBA struct by ref, which carries an alpha part,
		/// unlike the IERGB border color.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIELayerFillColor(UInt64 handle, Boolean write, ref IERGBA val);

		[DllImport("iecore.dll")]
		public static extern void TIELayerFillColor2(UInt64 handle, Boolean write, ref IERGBA val);

		[DllImport("iecore.dll")]
		public static extern Double TIELayerFillOpacity(UInt64 handle, Boolean write, Double val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerFillGradient(UInt64 handle, Boolean write, Int32 val);

		/// <summary>
		/// GetIndex and Kind have no write flag, so from here they can only be read.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerGetIndex(UInt64 handle);

		/// <summary>
		/// Returns another native handle and not a value. The soft shadow accessor below works the
		/// same way.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern UInt64 TIELayerGetLayerMask(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerGroupIndex(UInt64 handle, Boolean write, Int32 val);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerKind(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerModified(UInt64 handle, Boolean write, Boolean val);

		/// <summary>
		/// A read-only double with no write flag. The restore call below takes a PreferredOnly
		/// flag.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern double TIELayerPreferredAspectRatio(UInt64 handle);

		[DllImport("iecore.dll")]
		public static extern void TIELayerRestoreAspectRatio(UInt64 handle, Boolean PreferredOnly);

		[DllImport("iecore.dll")]
		public static extern Boolean TIELayerSelected(UInt64 handle, Boolean write, Boolean val);

		[DllImport("iecore.dll")]
		public static extern UInt64 TIELayerSoftShadow(UInt64 handle);

		/// <summary>
		/// Takes the handles of two layers and acts on both.
		/// </summary>
		[DllImport("iecore.dll")]
		public static extern void TIELayerSwap(UInt64 handle, UInt64 OtherLayer);

		[DllImport("iecore.dll")]
		public static extern Int32 TIELayerTag(UInt64 handle, Boolean write, Int32 val);

	}

}
