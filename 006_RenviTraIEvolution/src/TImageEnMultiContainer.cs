/*
 * Declares the iecore.dll entry points for a multi-image container as static extern methods,
 * together with the delegate types the engine calls back through. Every call after creation takes
 * the 64-bit handle from TImageEnMultiContainerCreate as its first argument, and
 * TImageEnMultiContainerDestroy takes it back, as IEImage pairs create and destroy for views.
 * Callbacks are handed over through the SetOn... imports. Many properties are read and written
 * through paired Get/Set imports, or through a single import that takes a write flag. The class
 * holds no state of its own; every value lives in the engine.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Native multi-image container (the gallery of IEMulti and the headless IEImageList): the
    /// entry points and callback signatures its callers use, typed from their call sites.
    /// </summary>
    internal class TImageEnMultiContainer
    {
        /// <summary>
        /// The engine calls these delegate types through native function pointers. A marshaled
        /// delegate does not keep itself alive, so the managed side must hold a reference to each
        /// instance it registers for as long as the container may call it. Otherwise the garbage
        /// collector can reclaim the delegate while the engine still holds the pointer.
        /// </summary>
        internal delegate void OnProgressCallBack(int percentage);
        internal delegate void OnImageSelectCallBack(int index);
        internal delegate void OnClickCallBack();
        internal delegate void OnDblClickCallBack();
        /// <summary>
        /// This is the only callback here that returns a 64-bit value. The engine reads back a
        /// ulong, the same width as the container and view handles passed throughout this class.
        /// </summary>
        internal delegate ulong OnImageIDRequestCallBack(int ID);
        /// <summary>
        /// The engine passes an index and a point, and reads back an int answer from the managed
        /// side.
        /// </summary>
        internal delegate int OnImageAtPosQueryCallBack(int idx, int x, int y);
        internal delegate void OnViewChangeCallBack(int change);
        internal delegate void OnAcquireBitmapCallBack();
        /// <summary>
        /// One signature serves both SetOnMouseDown and SetOnMouseUp below, so a single handler
        /// method can be registered for both events.
        /// </summary>
        internal delegate void OnMouseCallBack(int button, int shift, int x, int y);
        internal delegate void OnImageDrawCallBack(int idx, int left, int top, int x1, int y1, int x2, int y2, int hdc);
        internal delegate void OnAfterAcquireBitmapCallBack(int index);
        internal delegate void OnFinishWorkCallBack();

        /// <summary>
        /// The engine gets only an address and a byte count. Bytes taken from a managed array must
        /// stay pinned or be copied to unmanaged memory for the whole call, and BufferSize must not
        /// exceed what the address covers. Format is a plain int that is not checked on the managed
        /// side.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMIOLoadFromBuffer(ulong hmulti, IntPtr Buffer, int BufferSize, int Format);
        /// <summary>
        /// CharSet.Unicode marshals each string argument as a null-terminated UTF-16 copy that
        /// lasts for the duration of the call. Paths with non-ASCII characters therefore reach the
        /// engine unchanged. The same holds for every import below that sets it; imports without it
        /// use the default ANSI marshaling for strings.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMIOLoadFromFiles(ulong hmulti, string fileName, bool autoDetect, bool loadWhenViewed);
        /// <summary>
        /// All twelve arguments pass by value: the margins, specWidth, specHeight and
        /// gammaCorrection as 8-byte doubles, and the three layout choices as ints. IEImage
        /// declares enums of these names that count from zero, for example PrintVerticalPos.Center
        /// is 1 and PrintSize.SpecifiedSize is 3. An int slot carries no enum type, so any value is
        /// passed through without a managed check.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMIOPrintImage(ulong hmulti, int imageIndex, double marginLeft, double marginTop, double marginRight, double marginBottom, int verticalPos, int horizontalPos, int size, double specWidth, double specHeight, double gammaCorrection);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMIOPrintImagePos(ulong hmulti, int imageIndex, double x, double y, double width, double height, double gammaCorrection);
        /// <summary>
        /// This is the first of several imports that take a write flag with a value and return a
        /// value of the same type, so one import covers both reading and writing. The value
        /// argument must be supplied on every call, whatever the flag.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewAllowMalformedPages(ulong hmulti, bool write, bool value);
        /// <summary>
        /// This call takes a view handle, such as IEImage's hview, next to the container handle.
        /// Both are plain ulongs, so the types alone do not keep the two handles apart.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewAppendImage4(ulong hmulti, ulong hview);
        /// <summary>
        /// The source is a view handle; cell size and maxCount are 32-bit ints, and the engine
        /// returns an int.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewAppendSplit(ulong hmulti, ulong sourceGrid_hview, int cellWidth, int cellHeight, int maxCount);
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMViewBottomTextFont(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewCalcGridWidth(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewCreateMorphingSequence(ulong hmulti, ulong source_hview, ulong target_hview, int framesCount);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewDisplayImageAt(ulong hmulti, int imageIndex, int x, int y);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewFillFromDirectory(ulong hmulti, string directory, bool allowUnknownFormats, bool detectFileFormat, string filterMask);
        /// <summary>
        /// A bool is marshaled by default as a 4-byte Win32 BOOL, both as an argument and as a
        /// return value. The native side of every bool in this class must use that 32-bit form.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewGetEnableAdjustOrientation(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewGetEnableLoadEXIFThumbnails(ulong hmulti);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewGetImageToFile(ulong hmulti, int index, string fileName);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewGetLookAhead(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewGetSetLoadIconOnUnknownFormat(ulong hmulti, bool write, bool value);
        /// <summary>
        /// This has the same write-flag shape as above, but it carries an int instead of a bool.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewGetSetMaintainInvisibleImages(ulong hmulti, bool write, int value);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewGetSetSelectionAntialiased(ulong hmulti, bool write, bool value);
        /// <summary>
        /// The result is a 64-bit handle rather than managed data. ReleaseBitmap below takes the
        /// same kind of index together with a saveChanges flag.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMViewGetTIEBitmap(ulong hmulti, int index);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewGetThreadPoolSize(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewImageCacheUseDisk(ulong hmulti, bool write, bool value);
        /// <summary>
        /// The return is a raw pointer, not a managed string or array. The caller must read from it
        /// with a Marshal method that matches the engine's data, and the marshaler neither copies
        /// nor frees that memory.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern IntPtr TImageEnMViewImageHash(ulong hmulti, int index);
        /// <summary>
        /// One import returns either of two integers, chosen by the selector argument, for the
        /// image at idx.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewImageOriginalWidthHeight(ulong hmulti, int idx, int selector);
        /// <summary>
        /// This is the write-flag shape with an image index added: idx picks the image, and value
        /// is passed on every call.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewImageTag_GetSet(ulong hmulti, bool write, int idx, int value);
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMViewInfoTextFont(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewIsSelected(ulong hmulti, int index);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewLoadFromFileOnDemand(ulong hmulti, string fileName, bool append);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern bool TImageEnMViewLoadSnapshot(ulong hmulti, string fileName);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewLockUpdate(ulong hmulti, int mode);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOAcquireClose(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOAcquireFromWIA(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOAcquireOpen(ulong hmulti);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern bool TImageEnMViewMIODoPrintPreviewDialog(ulong hmulti, string taskName, bool printAnnotations, string caption);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern bool TImageEnMViewMIODoSavePreviewDialog(ulong hmulti, string caption, string heading);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIODuplicateCompressionInfo(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOGetAutoAdjustDPI(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMViewMIOGetPrintingFilterOnSubsampling(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOGetResetPrinter(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOGetSimplifiedParamsDialogs(ulong hmulti);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewMIOLoadFromFileAuto(ulong hmulti, string fileName);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewMIOLoadFromFileFormat(ulong hmulti, string fileName, int format);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewMIOLoadFromMediaFile(ulong hmulti, string fileName);
        /// <summary>
        /// The stream argument is a 64-bit handle of the same type that
        /// TIEXStreamContainer.CreateTIEXStream returns.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOLoadFromStreamGif(ulong hmulti, ulong stream);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOLoadFromStreamTIFF(ulong hmulti, ulong stream);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewMIOLoadFromURL(ulong hmulti, string URL);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOPrintImages(ulong hmulti, int columns, int rows, double horizSpace, double vertSpace, bool printSelected, double marginLeft, double marginTop, double marginRight, double marginBottom, bool drawBox, bool drawText, bool drawShadow);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOPrinterSetup(ulong hmulti);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewMIOSaveToFileTIFF(ulong hmulti, string fileName, bool saveSelected);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSaveToStreamGif(ulong hmulti, ulong stream);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSaveToStreamTIFF(ulong hmulti, ulong stream);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewMIOSelectWIASource(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetAutoAdjustDPI(ulong hmulti, bool value);
        /// <summary>
        /// A callback registered here is subject to the keep-alive rule noted above for the
        /// delegate types.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetOnAcquireBitmap(ulong hmulti, OnAcquireBitmapCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetOnAfterAcquireBitmap(ulong hmulti, OnAfterAcquireBitmapCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetPrintingFilterOnSubsampling(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetResetPrinter(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMIOSetSimplifiedParamsDialogs(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMoveSelectedImagesTo(ulong hmulti, int beforeImage);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewMultiSelectSortList(ulong hmulti);
        /// <summary>
        /// saveChanges travels as a 4-byte BOOL like every bool in this class.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewReleaseBitmap(ulong hmulti, int index, bool saveChanges);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewResetParent(ulong hmulti, IntPtr Handle);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMViewSaveSnapshot(ulong hmulti, string fileName, bool saveCache, bool compressed, bool saveParams);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetAnimation(ulong hmulti, ulong hanimation);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetEnableAdjustOrientation(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetEnableLoadEXIFThumbnails(ulong hmulti, bool value);
        /// <summary>
        /// IEImage.PixelFormat values are passed as their integer value: None 0, BlackWhite 1,
        /// Palette8 2, Gray8 3, Gray16 4, RGB24 5, Float32 6, CMYK 7, RGB48 8. For example, a 640
        /// by 480 RGB24 image at index 2 is passed as (hmulti, 2, 640, 480, 5).
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetImage(ulong hmulti, int index, int width, int height, int pixelFormat);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetImageFromStream(ulong hmulti, int index, ulong stream);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetLookAhead(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetOnClick(ulong hmulti, OnClickCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetOnDblClick(ulong hmulti, OnDblClickCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetOnMouseDown(ulong hmulti, OnMouseCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetOnMouseUp(ulong hmulti, OnMouseCallBack callback);
        /// <summary>
        /// Both IERGB colours are copied into the call by value, so any change the engine makes to
        /// them is not seen by the caller.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetPresetThumbnailFrame(ulong hmulti, int presetIndex, IERGB unSelectedColor, IERGB selectedColor);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMViewSetThreadPoolSize(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewShowText(ulong hmulti, bool write, bool value);
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMViewTopTextFont(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMViewTrackMouseSelection(ulong hmulti, bool write, bool value);
        /// <summary>
        /// This returns a 4-byte BOOL; appendAtEnd is passed as a BOOL of the same width.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiAcquire(ulong hmulti, bool appendAtEnd);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiAppendImage(ulong hmulti);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern int TImageEnMultiAppendImage2(ulong hmulti, string fileName);
        /// <summary>
        /// This takes the same integer pixel format codes as TImageEnMViewSetImage and returns an
        /// int.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiAppendImage3(ulong hmulti, int width, int height, int pixelFormat);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiCenterFrame(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiCenterSelected(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiClear(ulong hmulti);
        /// <summary>
        /// The IntPtr argument is passed straight to the engine; IEImage passes IntPtr.Zero to the
        /// matching view-container create call. The ulong result is marshaled as 8 bytes in both
        /// 32- and 64-bit processes.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMultiContainerCreate(IntPtr hmulti);
        /// <summary>
        /// The handle must not be passed to any other import once this has run. IEImage follows the
        /// same rule for views by zeroing its handle after destroying it.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiContainerDestroy(ulong hmulti);
        /// <summary>
        /// Both handles are ulongs; the second names a target view, not another container.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiCopyImageToView(ulong hmulti, int imageIndex, ulong target_hview);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiDeleteImage(ulong hmulti, int Index);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiDeleteSelectedImages(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiDeselect(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiDoPreviews(ulong hmulti, int index, int pages);
        /// <summary>
        /// The result is a raw pointer to the engine's memory, not a managed string, so the caller
        /// marshals it itself. The nine arguments must match the native order exactly, because
        /// P/Invoke binds them by position, not by name.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr TImageEnMultiExecuteOpenDialog(ulong hmulti, string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex, string extendedFilters, string title, string filter, bool multiSelect);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr TImageEnMultiExecuteSaveDialog(ulong hmulti, string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex, string extendedFilters, string title, string filter);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetAborting(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetBorderStyle(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetBottomGap(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetDisplayMode(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetDrawImageBackground(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetEnableAlphaChannel(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetEnableMultiSelect(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetEnableResamplingOnMinor(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetFillThumbnail(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetGridWidth(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetHorizBorder(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetImageCacheSize(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetImageCount(ulong hmulti);
        /// <summary>
        /// The Double, Int and Str variants each read one parameter of the image at idx, chosen by
        /// selector. The matching setters further below take the same idx and selector followed by
        /// the value.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern double TImageEnMultiGetImageParamsDouble(ulong hmulti, int idx, int selector);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetImageParamsInt(ulong hmulti, int idx, int selector);
        /// <summary>
        /// A string parameter comes back as a raw pointer; the Str setter instead sends a UTF-16
        /// string, since it sets CharSet.Unicode.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern IntPtr TImageEnMultiGetImageParamsStr(ulong hmulti, int idx, int selector);
        /// <summary>
        /// ref passes the address of the caller's IERGB, so the engine fills it in place. C#
        /// requires the struct to be assigned before the call.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiGetImageTextBackground(ulong hmulti, ref IERGB ret);
        [DllImport("iecore.dll")]
        public static extern IntPtr TImageEnMultiGetImageTextCaption(ulong hmulti, int idx, int selector);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetImageTextTruncSide(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetImageVisibility(ulong hmulti, int Index);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetLanguage(ulong hmulti);
        /// <summary>
        /// The argument is a position and the result an int; the count comes from the import that
        /// follows.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetMultiSelectedImages(ulong hmulti, int index);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetMultiSelectedImagesCount(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetMultiSelecting(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetMultiSelectionOptions(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetPlayLoop(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetPlaying(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetPreviewParams(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetRemoveCorrupted(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetScrollBars(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetScrollBarsAlwaysVisible(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetSelectedImage(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetSelectionWidth(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetSoftShadowEnabled(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetSoftShadowOffsetX(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetSoftShadowOffsetY(ulong hmulti);
        /// <summary>
        /// The radius crosses as an 8-byte double, while the X and Y offsets beside it are ints.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern double TImageEnMultiGetSoftShadowRadius(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetStoreType(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetStyle(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetThumbHeight(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetThumbWidth(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetThumbnailDisplayFilter(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetThumbnailResampleFilter(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetThumbnailsBorderWidth(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetTransitionEffect(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetTransitionRunning(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetUpperGap(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetVertBorder(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetViewX(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetViewY(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetVisibleFrame(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiGetVisibleSelection(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiGetWallPaperStyle(ulong hmulti);
        /// <summary>
        /// Row and column go in, and an int comes back.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiImageAtGridPos(ulong hmulti, int row, int col);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiImageAtPos(ulong hmulti, int x, int y);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiInsertImage(ulong hmulti, int Index);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiInsertImageEx(ulong hmulti, int Index);
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiInsertingPoint(ulong hmulti, int x, int y);
        /// <summary>
        /// This is the write-flag shape with a selector added, so one import covers several bool
        /// settings at once; the mouse import below has the same shape.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiKeyInteract(ulong hmulti, bool write, int selector, bool value);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiLoadFromFile(ulong hmulti, string fileName);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiMouseInteract(ulong hmulti, bool write, int selector, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiMoveImage(ulong hmulti, int Index, int Destination);
        /// <summary>
        /// This takes a bit count rather than the pixel format codes used by the append and set
        /// image calls.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiPrepareSpaceFor(ulong hmulti, int width, int height, int bitCount, int imageCount);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiReloadImage(ulong hmulti, int imageIndex);
        /// <summary>
        /// tolerance is an 8-byte double; the two flags are BOOLs, and the result is an int.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiRemoveBlankPages(ulong hmulti, double tolerance, bool complete, bool leftToRight);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSaveToFile(ulong hmulti, string fileName);
        /// <summary>
        /// Both strings, the file name and the codec, are marshaled as UTF-16 under
        /// CharSet.Unicode.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSaveToFileAVI(ulong hmulti, string fileName, string AVIcodec);
        [DllImport("iecore.dll")]
        public static extern bool TImageEnMultiSelectAcquireSource(ulong hmulti, int api);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSelectAll(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSelectSeek(ulong hmulti, int position);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetAborting(ulong hmulti, bool value);
        /// <summary>
        /// The IERGB colour is copied by value into the call.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetBackground(ulong hmulti, IERGB color);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetBorderStyle(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetBottomGap(ulong hmulti, int value);
        /// <summary>
        /// The four ints are passed in left, top, width, height order, the same layout as
        /// IERectangle's x, y, width and height.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetBounds(ulong hmulti, int left, int top, int width, int height);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetDisplayMode(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetDrawImageBackground(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetEnableAlphaChannel(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetEnableMultiSelect(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetEnableResamplingOnMinor(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetFillThumbnail(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetFocus(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetGridWidth(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetHorizBorder(ulong hmulti, int value);
        /// <summary>
        /// SetImage and SetImageEx further below have identical signatures, so the compiler cannot
        /// catch a call made to the wrong one.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImage(ulong hmulti, int index, ulong hview);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageCacheSize(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageEx(ulong hmulti, int index, ulong hview);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSetImageFromFile(ulong hmulti, int index, string fileName);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSetImageFromFile2(ulong hmulti, int index, string fileName, int sourceImageIndex);
        /// <summary>
        /// The value is passed last, after idx and selector, as it is in the Int and Str setters
        /// that follow.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageParamsDouble(ulong hmulti, int idx, int selector, double value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageParamsInt(ulong hmulti, int idx, int selector, int value);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSetImageParamsStr(ulong hmulti, int idx, int selector, string value);
        /// <summary>
        /// The rectangle is passed as four separate ints in x1, y1, x2, y2 order, the same field
        /// order as IERect, rather than as the struct itself.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageRect(ulong hmulti, int index, ulong hview, int x1, int y1, int x2, int y2);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageTextBackground(ulong hmulti, IERGB value);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSetImageTextCaption(ulong hmulti, int idx, int selector, string value);
        /// <summary>
        /// The colour is passed by value, the face name as UTF-16, and height and style as plain
        /// ints.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
        public static extern void TImageEnMultiSetImageTextFont(ulong hmulti, int position, IERGB color, string name, int height, int style);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetImageTextTruncSide(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetLanguage(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetMultiSelectRegion(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetMultiSelecting(ulong hmulti, bool value);
        /// <summary>
        /// Each SetOn... import stores a function pointer in the engine. The delegate instance
        /// passed in must stay referenced for as long as it is registered.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnFinishWork(ulong hmulti, OnFinishWorkCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnImageAtPosQuery(ulong hmulti, OnImageAtPosQueryCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnImageDraw(ulong hmulti, OnImageDrawCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnImageIDRequest(ulong hmulti, OnImageIDRequestCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnImageSelect(ulong hmulti, OnImageSelectCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnProgress(ulong hmulti, OnProgressCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetOnViewChange(ulong hmulti, OnViewChangeCallBack callback);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetPlayLoop(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetPlaying(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetPreviewParams(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetRemoveCorrupted(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetScrollBars(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetScrollBarsAlwaysVisible(ulong hmulti, bool value);
        /// <summary>
        /// This writes the selected index; TImageEnMultiGetSelectedImage reads it back.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSelectedImage(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSelectionColor(ulong hmulti, IERGB color);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSelectionWidth(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSoftShadowEnabled(ulong hmulti, bool value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSoftShadowOffsetX(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSoftShadowOffsetY(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetSoftShadowRadius(ulong hmulti, double value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetStoreType(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetStyle(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbHeight(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbWidth(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailDisplayFilter(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailResampleFilter(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailsBackground(ulong hmulti, IERGB color);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailsBackgroundSelected(ulong hmulti, IERGB color);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailsBorderColor(ulong hmulti, IERGB color);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetThumbnailsBorderWidth(ulong hmulti, int value);
        /// <summary>
        /// The read counterpart of this setter is TImageEnMultiTransitionDuration further below,
        /// whose name does not include Get.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetTransitionDuration(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetTransitionEffect(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetUpperGap(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetVertBorder(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetViewX(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetViewY(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetVisibleFrame(ulong hmulti, int value);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetVisibleSelection(ulong hmulti, bool value);
        /// <summary>
        /// This takes a view handle as the second ulong, not a container handle.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetWallPaper(ulong hmulti, ulong hview);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiSetWallPaperStyle(ulong hmulti, int value);
        /// <summary>
        /// This reads back what TImageEnMultiSetTransitionDuration writes, as an int.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TImageEnMultiTransitionDuration(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiUnSelectImage(ulong hmulti, int index);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiUpdate(ulong hmulti);
        [DllImport("iecore.dll")]
        public static extern void TImageEnMultiUpdateImage(ulong hmulti, int Index);
        /// <summary>
        /// Although the name says View, this import takes the container handle as its first
        /// argument. It uses the same write-flag shape as the other get/set imports.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern bool TImageEnViewLoadOnlyByFileExt(ulong hmulti, bool write, bool value);
    }
}
