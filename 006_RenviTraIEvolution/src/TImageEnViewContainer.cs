/*
 * Declares the managed side of a native imaging library as integer option codes and static extern
 * entry points into iecore.dll, with no mutable state and no managed logic, so every call goes
 * straight into native code. Most entry points take a ulong view handle as their first argument,
 * the kind of value TImageEnViewContainerCreate returns and TImageEnViewContainerDestroy takes
 * back, and calls on vector objects add an int hobj after it. Settings are reached either through
 * separate Set/Get pairs or through single calls that take a write or doset flag together with a
 * value. Strings cross as UTF-16 where CharSet.Unicode is given and as ANSI where it is not. They
 * come back either as raw IntPtr values or in byte arrays the caller supplies. Event handlers are
 * registered by passing delegates that the native side can call at any later time.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
  #pragma warning disable
  internal partial class TImageEnViewContainer
  {
    /// <summary>
    /// The codes from miZoom to miRetouchTool are plain sequential integers starting at 0, not bit
    /// flags, so each value names one option on its own. Adding two of them gives a third code
    /// rather than a combination: miScroll (1) plus miMovingScroll (2) is 3, which is miSelect.
    /// </summary>
    internal const int miZoom = 0;
    internal const int miScroll = 1;
    internal const int miMovingScroll = 2;
    internal const int miSelect = 3;
    internal const int miSelectPolygon = 4;
    internal const int miSelectCircle = 5;
    internal const int miSelectZoom = 6;
    internal const int miSelectMagicWand = 7;
    internal const int miSelectLasso = 8;
    internal const int miSelectChromaKey = 9;
    internal const int miCropTool = 10;
    internal const int miBrushTool = 11;
    internal const int miCloneTool = 12;
    internal const int miRotateTool = 13;
    internal const int miColorFill = 14;
    internal const int miAlphaFill = 15;
    internal const int miMeasureLength = 16;
    internal const int miMeasureRect = 17;
    internal const int miMeasureEllipse = 18;
    internal const int miMeasurePath = 19;
    internal const int miMeasureAngle = 20;
    internal const int miColorPicker = 21;
    internal const int miRetouchTool = 22;

    /// <summary>
    /// miSmoothZoom continues the same run at 23, one past miRetouchTool, so the sequence from
    /// miZoom stays unbroken up to here.
    /// </summary>
    internal const int miSmoothZoom = 23;

    internal const int miAdjustBlackWhite = 24;

    /// <summary>
    /// miDblClickZoom jumps to 27 after miAdjustBlackWhite at 24, so 25 and 26 have no name in this
    /// list. Code that loops from 0 to the highest code, or sizes an array by it, meets those two
    /// unnamed values.
    /// </summary>
    internal const int miDblClickZoom = 27;


    /// <summary>
    /// The ml codes restart at 0 and run without gaps up to mlEditLayerPoints at 13. They overlap
    /// numerically with both mi sets, so an int holding 2 could be mlRotateLayers, miMovingScroll
    /// or miPutLine; only the call that receives it gives it a meaning.
    /// </summary>
    internal const int mlMoveLayers = 0;
    internal const int mlResizeLayers = 1;
    internal const int mlRotateLayers = 2;
    internal const int mlCreateImageLayers = 3;
    internal const int mlCreateShapeLayers = 4;
    internal const int mlCreateLineLayers = 5;
    internal const int mlCreatePolylineLayers = 6;
    internal const int mlCreateAngleLayers = 7;
    internal const int mlCreateTextLayers = 8;
    internal const int mlClickCreateLineLayers = 9;
    internal const int mlClickCreatePolylineLayers = 10;
    internal const int mlDrawCreatePolylineLayers = 11;
    internal const int mlClickCreateAngleLayers = 12;
    internal const int mlEditLayerPoints = 13;
    /// <summary>
    /// This second mi set reuses 0 to 15, the same numbers as miZoom through miAlphaFill. miArea
    /// and miZoom are both 0, and miPutText and miSelectZoom are both 6. A single C# switch cannot
    /// list both names of a pair as case labels, because duplicate constant case values do not
    /// compile.
    /// </summary>
    internal const int miArea = 0;
    internal const int miLineLen = 1;
    internal const int miPutLine = 2;
    internal const int miPutBox = 3;
    internal const int miPutEllipse = 4;
    internal const int miPutBitmap = 5;
    internal const int miPutText = 6;
    internal const int miObjectSelect = 7;
    internal const int miDragLen = 8;
    internal const int miPutRuler = 9;
    internal const int miPutPolyline = 10;
    internal const int miPutAngle = 11;
    internal const int miPutMemo = 12;
    internal const int miPutLineLabel = 13;
    internal const int miEditPolyline = 14;
    internal const int miUnStampMode = 15;


    /// <summary>
    /// The ieso codes run from 0 to 17 with no gaps and are indices, not masks. iesoSizeable (1) |
    /// iesoMoveable (2) yields 3, which is iesoFilled, so several options cannot be packed into one
    /// int this way.
    /// </summary>
    internal const int iesoAnimated = 0;
    internal const int iesoSizeable = 1;
    internal const int iesoMoveable = 2;
    internal const int iesoFilled = 3;
    internal const int iesoCutBorders = 4;
    internal const int iesoMarkOuter = 5;
    internal const int iesoCanScroll = 6;
    internal const int iesoSelectTranspLayers = 7;
    internal const int iesoRightButtonSelectLayers = 8;
    internal const int iesoRightButtonTerminatePolySelect = 9;
    internal const int iesoDisableOneClickDeselect = 10;
    internal const int iesoDisableNewSelection = 11;
    internal const int iesoShowCenter = 12;
    internal const int iesoAutoTerminatePolySelect = 13;
    internal const int iesoAllowMoveByKeyboard = 14;
    internal const int iesoCircleSizeable = 15;
    internal const int iesoPolygonSizeable = 16;
    internal const int iesoSelectOnlyImageLayers = 17;


    /// <summary>
    /// Takes the parent window as a pointer-sized IntPtr and returns a ulong, the same type as the
    /// hview parameter on nearly every declaration below, so this returned value is what the rest
    /// of the class passes back in. A ulong crosses as a 64-bit unsigned integer in both 32-bit and
    /// 64-bit processes.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnViewContainerCreate(IntPtr parent);
    /// <summary>
    /// Takes the ulong produced by TImageEnViewContainerCreate. The class keeps no record of live
    /// handles, so whoever called Create owns the value and decides when it reaches this call.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewContainerDestroy(ulong hview);
    /// <summary>
    /// Takes left and top followed by a width and a height, not right and bottom coordinates: an
    /// area 400 wide and 300 high placed at (10, 20) is passed as (10, 20, 400, 300).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBounds(ulong hview, int left, int top, int width, int height);
    /// <summary>
    /// CharSet.Unicode makes filename cross as a null-terminated UTF-16 string, so path characters
    /// outside the system ANSI code page keep their values. imageFormat is an int code chosen by
    /// the caller.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOLoadFromFile(ulong hview, string filename, int imageFormat);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOSaveToFile(ulong hview, string filename, int imageFormat);
    /// <summary>
    /// A Boolean return is marshalled by default as a 4-byte Win32 BOOL, so any nonzero native
    /// result reads as true in C#.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewIOSelectTWainSource(ulong hview);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewIOAcquireFromTWain(ulong hview);
    /// <summary>
    /// Boolean and bool name the same C# type, so mixing them in one signature changes nothing in
    /// marshalling: withAlpha and maintainAR both cross as 4-byte BOOL values. backgroundFill is an
    /// IERGB struct passed by value, so the native side gets its own copy.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOImportMetafile(ulong hview, string filename, int Width, int Height,Boolean withAlpha,IERGB backgroundFill,bool maintainAR);
    /// <summary>
    /// Returns an int and takes the file name. LoadFromAVI further down takes only a frame index
    /// and no file name, so the frames it reads can only come from state this call leaves behind
    /// for the same hview; CloseAVIFile then takes only the handle.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOOpenAVIFile(ulong hview,string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOCloseAVIFile(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOLoadFromAVI(ulong hview, int FrameIndex);
    /// <summary>
    /// The aborting flag is read and written through two separate calls on the same handle, so a
    /// reader sees whatever the last SetAborting stored for that view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewIOGetAborting(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetAborting(ulong hview,Boolean val);
    /// <summary>
    /// Returns a raw IntPtr, not a string: the marshaller neither converts nor frees a pointer
    /// result, so the caller has to read the text from it. CharSet.Unicode here governs only the
    /// string arguments going in.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnViewIOExecuteOpenDialog(ulong hview,string InitialDir,string InitialFileName, Boolean AlwaysAnimate, int FilterIndex, string ExtendedFilters,string Title,string Filter);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnViewIOExecuteSaveDialog(ulong hview, string InitialDir,string InitialFileName, Boolean AlwaysAnimate, int FilterIndex, string ExtendedFilters, string Title,string Filter);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetCenter(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetCenter(ulong hview, Boolean v);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetEnableAlphaChannel(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetEnableAlphaChannel(ulong hview,Boolean v);
    [DllImport("iecore.dll")]
    public static extern Int32 TImageEnViewGetZoomFilter(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetZoomFilter(ulong hview, Int32 v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetScrollBars(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetScrollBars(ulong hview, int v);
    /// <summary>
    /// One entry point serves both reading and writing, selected by the write flag, with prop
    /// naming the option. A read still has to pass something for value, and the Boolean result is
    /// the only thing that comes back.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewMouseInteract(ulong hview, Boolean write, int prop, Boolean value);
    /// <summary>
    /// Same write/prop/value shape as TImageEnViewMouseInteract, but a separate native entry point,
    /// so a prop index given to one call is not automatically meaningful to the other.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewMouseInteractLayers(ulong hview, Boolean write, int prop, Boolean value);
    /// <summary>
    /// TImageEnViewSetZoom and TImageEnViewGetZoom both take the extra int t, so t is part of
    /// addressing the zoom value and a read has to pass the same kind of t as the write it means to
    /// observe.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetZoom(ulong hview, double v,int t);
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewGetZoom(ulong hview,int t);
    /// <summary>
    /// Takes only the handle, while the effect code and duration go to TImageEnViewRunTransition
    /// below, so these form a two-call sequence on the same view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewPrepareTransition(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewRunTransition(ulong hview,int Effect,int duration);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewFit(ulong hview,Boolean StretchSmall);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewUpdate(ulong hview);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetSelected(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewDeselect(ulong hview);

    /// <summary>
    /// The delegate is turned into a native function pointer for the call, but the marshaller does
    /// not keep the delegate alive afterwards. The caller has to hold a reference, for example in a
    /// field, for as long as the native side may still call it; otherwise the garbage collector can
    /// reclaim it.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnProgress(ulong hview, OnProgressCallBack callback);

    /// <summary>
    /// pe is an int code, and FormWidth and FormHeight go in as a size. The bool result uses the
    /// same 4-byte BOOL marshalling as the Boolean returns above.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewProcDoPreviews(ulong hview,int pe, bool IsResizeable, int FormWidth, int FormHeight);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIODoPreviews(ulong hview, int pe);
    /// <summary>
    /// Takes two view handles in the order source then destination; swapping them reverses the
    /// direction of the copy with no compile-time warning, since both are plain ulong.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCopyImage(ulong sourcehview, ulong desthview);
    /// <summary>
    /// Width and height are read and written through separate calls, so a resize done through these
    /// setters takes two native calls, one per dimension.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int  TImageEnViewGetBitmapWidth(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBitmapWidth(ulong hview, int Width);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetBitmapHeight(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBitmapHeight(ulong hview, int Height);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetPixelFormat(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixelFormat(ulong hview, int PixelFormat);
    /// <summary>
    /// The result comes back through a ref IERGBA: the struct is passed by address and the native
    /// side writes into it. C# requires the variable to be definitely assigned before it can be
    /// passed by ref, so callers initialise it first.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewGetPixelRGBA(ulong hview, int x, int y, ref IERGBA result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixelRGBA(ulong hview, int x, int y, IERGBA rgbaValue);
    /// <summary>
    /// Black-and-white pixels cross as plain ints rather than bool, both when read and when
    /// written.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetPixelBW(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixelBW(ulong hview, int x, int y, int bwValue);
    /// <summary>
    /// Source is an int code saying what to save. TImageEnViewProcUndoCount and
    /// TImageEnViewProcRedoCount below return ints, which is how a caller learns how many steps
    /// exist before calling Undo or Redo.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSaveUndo(ulong hview,int Source);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearAllUndo(ulong hview);
    /// <summary>
    /// autoRedo here and AutoUndo on TImageEnViewProcRedo mirror each other: each call takes a flag
    /// for the opposite operation.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcUndo(ulong hview,Boolean autoRedo);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcUndoCount(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcRedoCount(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearRedo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearAllRedo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRedo(ulong hview, Boolean AutoUndo);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSaveRedo(ulong hview,int Source);
    /// <summary>
    /// Returns a Boolean result rather than void, unlike TImageEnViewProcPasteFromClipStretch just
    /// below.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcCopyToClipboard(ulong hview,int Source);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcPasteFromClipStretch(ulong hview);
    /// <summary>
    /// The three Boolean arguments are positional and all cross as 4-byte BOOL, so their order
    /// MergeAlpha, MaintainAspectRatio, CanStretch must match the native export exactly; the
    /// compiler cannot catch two of them swapped.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcPasteFromClipboard(ulong hview, int Dest, Boolean MergeAlpha, Boolean MaintainAspectRatio, Boolean CanStretch);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcPasteFromClipboardAt(ulong hview, int x,int y);
    /// <summary>
    /// Source is the same kind of int code taken by TImageEnViewProcCopyToClipboard, and CutAlpha
    /// adds a further BOOL flag.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcCutToClipboard(ulong hview,int Source,Boolean CutAlpha);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcNegative(ulong heview);
    /// <summary>
    /// The three int arguments arrive in order hue, saturation, luminance; TImageEnViewProcHSVvar
    /// below has the same shape but ends with a value component instead of luminance.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcHSLvar(ulong heview, int oHue, int oSat, int oLum);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcHSVvar(ulong heview, int oHue, int oSat, int oVal);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcIntensityRGBall(ulong heview, int r, int g, int b);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcContrast(ulong heview, double vv);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcApplyFilterPreset(ulong heview, int filter);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertToGray(ulong heview);
    /// <summary>
    /// The rotation angle is a double, antialiasing is given both as a Boolean switch and an int
    /// mode, and the fill colour crosses by value as an IERGB.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRotate(ulong heview, double fangle, Boolean antialiasprocedure, int antialiasMode, IERGB backgroundColor);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcFlip(ulong heview, int integer);
    /// <summary>
    /// Takes the new size plus horizontal and vertical alignment codes and a FillAlpha int, all as
    /// ints, in that order.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcImageResize(ulong heview, int newWidth, int newHeight, int HorizAlign, int VertAlign, int FillAlpha);
    /// <summary>
    /// bMaintainAspectRatio is a Boolean after the size and FilterType, so with it set the native
    /// side receives both NewWidth and NewHeight together with the request to keep proportions.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcResample(ulong heview, int NewWidth, int NewHeight,	int FilterType,	Boolean bMaintainAspectRatio);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClear(ulong heview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearSel(ulong heview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcHistAutoEqualize(ulong heview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcCropSel(ulong heview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertToBWOrdered(ulong heview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertToBWThreshold(ulong heview, int Threshold);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertTo24Bit(ulong heview);
    /// <summary>
    /// Takes a colour count and a dither method. TImageEnViewProcConvertTo2 below adds
    /// CheckParametersOnly and a Boolean result, so the same conversion request can be sent with
    /// that flag set.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertTo(ulong hview,int NumColors,int DitherMethod);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcConvertTo2(ulong hview, int PixelFormat, int PaletteType, int DitherType, Boolean CheckParametersOnly);

    /// <summary>
    /// The Palette byte array crosses as a pointer to its first element. Byte is blittable, so the
    /// array is pinned for the call and native writes land directly in it. No length travels with
    /// the pointer, so PaletteLength is the only size the native side receives and it must agree
    /// with the array.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcConvertTo3(ulong hview, int PixelFormat, [In, Out] [MarshalAs(UnmanagedType.LPArray)]  Byte[] Palette, int PaletteLength, int DitherType, Boolean CheckParametersOnly);
    /// <summary>
    /// The morphological calls TImageEnViewProcMaximum, Minimum, Opening and Closing share one
    /// shape: the handle plus an int WindowSize.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcMaximum(ulong heview, int WindowSize);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcMinimum(ulong heview, int WindowSize);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcOpening(ulong heview, int WindowSize);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClosing(ulong heview, int WindowSize);
    /// <summary>
    /// Takes two doubles, two ints and a Boolean in a fixed order; Ratio and Smooth are both
    /// double, so passing them swapped still compiles.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcEdgeDetect_ShenCastan(ulong heview, double Ratio, double Smooth, int WindowSize, int ThinFactor,Boolean DoHysteresis);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcFill(ulong heview,IERGB FillColor);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcCalcImageNumColors(ulong heview);
    /// <summary>
    /// Returns a double result, with an int resample width, an int angle range, a double precision
    /// and a bool EdgeDetect flag as inputs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewProcSkewDetection(ulong heview,int ResampleWidth, int AngleRange, double Precision, bool EdgeDetect);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLanguage(ulong hview, int language);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetLanguage(ulong hview);

    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPreviewParams(ulong hview, int xparams);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetPreviewParams(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSetAutoUndo(ulong hview,Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcGetAutoUndo(ulong hview);
    /// <summary>
    /// Colours are set by value and read back through ref IERGB on TImageEnViewGetBackground, the
    /// same split used by every IERGB getter in this class.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBackground(ulong hview,IERGB color);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewGetBackground(ulong hview, ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSetUndoLimit(ulong hview,int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcGetUndoLimit(ulong hview);
    /// <summary>
    /// Takes two corner points, (x1, y1) and (x2, y2), rather than a position and a size as
    /// TImageEnViewSetBounds does, with Op as a further int code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelect(ulong hview, int x1, int y1, int x2, int y2, int Op);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectChromaKey(ulong hview, int Op);
    /// <summary>
    /// Differs from TImageEnViewSelectChromaKey above only by the key pixel coordinates passed
    /// before Op.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectChromaKey2(ulong hview, int KeyPixelX,int KeyPixelY, int Op);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectMagicWand(ulong hview, int x, int y, int Op);
    /// <summary>
    /// Returns a single int per call, chosen by pos, so a full box needs one call for each value
    /// the caller wants.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectBoundingBox(ulong hview, int pos);
    /// <summary>
    /// Selection points are added one per call. TImageEnViewAddSelBreak takes no coordinates, so it
    /// marks a position in that sequence of calls rather than a point of its own.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewAddSelPoint(ulong hview,int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewAddSelBreak(ulong hview);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetVisibleSelection(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetVisibleSelection(ulong hview, Boolean val);
    /// <summary>
    /// The magic wand settings are three independent pairs on the same handle: a Boolean max
    /// filter, an int tolerance and an int mode.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetMagicWandMaxFilter(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetMagicWandMaxFilter(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetMagicWandTolerance(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetMagicWandTolerance(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetMagicWandMode(ulong hview, int mode);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetMagicWandMode(ulong hview);
    /// <summary>
    /// Takes a point and answers with a Boolean, marshalled as 4-byte BOOL.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewIsPointInsideSelection(ulong hview,int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionBase(ulong hview,int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectionBase(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewInvertSelection(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectedAreaAlpha(ulong hview, int Alpha);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCopySelectionToBitmap(ulong hview, ulong Desthview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewEndSelect(ulong hview);
    /// <summary>
    /// The view offsets are read and written per axis through separate Set/Get pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetViewX(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetViewX(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetViewY(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetViewY(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewZoomSelection(ulong hview, Boolean AspectRatio);
    /// <summary>
    /// Takes a point, a double zoom value and a Boolean center flag. TImageEnViewZoomSelection
    /// above takes only an aspect flag and no point.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewZoomAt(ulong hview, int x, int y,double ZoomVal, Boolean center);
    /// <summary>
    /// TImageEnViewLockPaint returns nothing while TImageEnViewUnLockPaint returns an int, so only
    /// the unlock side hands a value back to the caller.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLockPaint(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewUnLockPaint(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetScrollBarsAlwaysVisible(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetScrollBarsAlwaysVisible(ulong hview);
    /// <summary>
    /// System.Drawing.Rectangle crosses by value as four ints in the order X, Y, Width, Height, so
    /// the native side gets a size rather than right and bottom coordinates: a clip from (10, 10)
    /// to (110, 60) is new Rectangle(10, 10, 100, 50).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewUpdateRect(ulong hview,System.Drawing.Rectangle rclip);
    /// <summary>
    /// Coordinate conversion is done one axis per call, in both directions: a point needs
    /// TImageEnViewXScr2Bmp and TImageEnViewYScr2Bmp, and the Bmp2Scr pair converts back.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewYScr2Bmp(ulong hview, int y);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewXScr2Bmp(ulong hview, int x);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewYBmp2Scr(ulong hview, int y);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewXBmp2Scr(ulong hview, int x);
    /// <summary>
    /// Takes two IERGB colours by value in one call, rather than as a Set/Get pair.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelColors(ulong hview, IERGB color1, IERGB color2);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewBlank(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewClearAll(ulong hview);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetDisplayGrid(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetDisplayGrid(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetForceALTkey(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetForceALTkey(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetDelayDisplaySelection(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetDelayDisplaySelection(ulong hview);
    /// <summary>
    /// Takes a destination view handle and a destination position; there is no source rectangle, so
    /// the whole source is placed at (DestX, DestY).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCopyToBitmapWithAlpha(ulong hview, ulong Desthview, int DestX, int DestY);
    /// <summary>
    /// merge is the only argument besides the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewRemoveAlphaChannel(ulong hview, Boolean merge);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAutoFit(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetAutoFit(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBackgroundStyle(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetBackgroundStyle(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetDelayZoomFilter(ulong hview, Boolean val);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetDelayZoomFilter(ulong hview);
    /// <summary>
    /// CharSet.Unicode applies to both taskname and caption, while dialogtype and printAnnotations
    /// cross as int and BOOL.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOPrintPreviewDialog(ulong hview, int dialogtype, string taskname, Boolean printAnnotations, string caption);
    /// <summary>
    /// Position, size and gamma are all doubles here, unlike the int pixel coordinates used by most
    /// other calls.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOPrintImagePos(ulong hview, double x, double y, double Width, double Height, double GammaCorrection);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewIOPrinterSetup(ulong hview);
    /// <summary>
    /// Eleven arguments after the handle: four double margins, three int codes for vertical
    /// position, horizontal position and size, two double sizes and a double gamma value. All are
    /// positional, so the doubles cannot be told apart by type.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOPrintImage(ulong hview, double MarginLeft, double MarginTop, 	double MarginRight, double MarginBottom,int VerticalPos, int HorizontalPos, int Size, double SpecWidth, double SpecHeight, double GammaCorrection);
    /// <summary>
    /// The Printer functions take no handle, so the printer state they act on is shared by every
    /// view rather than tied to one.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void PrinterBeginDoc();
    [DllImport("iecore.dll")]
    public static extern void PrinterEndDoc();
    [DllImport("iecore.dll")]
    public static extern void PrinterNewPage();
    [DllImport("iecore.dll")]
    public static extern void PrinterAbort();
    /// <summary>
    /// The title is the only printer-call string, and it crosses as UTF-16 because of
    /// CharSet.Unicode.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void PrinterTitle(string title);

    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetDialogsMeasureUnit(ulong hview,int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOGetDialogsMeasureUnit(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetAutoAdjustDPI(ulong hview,bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOGetAutoAdjustDPI(ulong hview);
    /// <summary>
    /// Takes a file name and answers with a bool; TImageEnViewIOFindFileFormat below returns an int
    /// format code and adds a VerifyExtension flag.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnViewIOIsKnownFormat(ulong hview, string filename);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOFindFileFormat(ulong hview, string filename, bool VerifyExtension);
    /// <summary>
    /// Unlike TImageEnViewIOFindFileFormat, this variant takes no view handle at all, only a file
    /// name and a FindMethod code.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOFindFileFormat2(string FileName,int FindMethod);
    /// <summary>
    /// The GIF and TIFF page calls take a file name plus an index and return an int, while the Enum
    /// calls below take only the file name and return an int.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIODeleteGifIm(ulong hview, string filename, int idx);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIODeleteTIFFIm(ulong hview, string filename, int idx);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOEnumGifIm(ulong hview, string filename);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOEnumTIFFIm(ulong hview, string filename);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOCheckAniGif(ulong hview, string filename);
    /// <summary>
    /// CutRect is a System.Drawing.Rectangle by value, so it carries X, Y, Width and Height.
    /// copyMarkers is an int code and UpdateEXIF a Boolean.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOJpegLosslessTransform(ulong hview, string SourceFile, string DestFile, int transform, Boolean grayscale, int copyMarkers, System.Drawing.Rectangle CutRect, Boolean UpdateEXIF);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOMergeMetaFile(ulong hview, string filename, int x, int y, int width, int height);
    /// <summary>
    /// The file name and an explicit format code are passed together.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOLoadFromFileFormat(ulong hview, string filename, int fileformat);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOCaptureFromScreen(ulong hview,int source);
    /// <summary>
    /// Takes the same file name argument as TImageEnViewIOLoadFromFile but no format code.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOParamsFromFile(ulong hview, string filename);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOParamsFromFileFormat(ulong hview, string filename,int format);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOInjectJpegIPTC(ulong hview, string filename);
    /// <summary>
    /// Takes no handle, so LZW support is set once for the whole library;
    /// TImageEnViewIOGetLZWSupport reads it back the same way.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetLZWSupport(int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOGetLZWSupport();
    /// <summary>
    /// Border style is an int code set and read per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBorderStyle(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetBorderStyle(ulong hview);
    /// <summary>
    /// Scanner parameters are addressed by an int idx through separate typed pairs, for integer,
    /// double and string values. A caller has to use the pair whose type matches the parameter at
    /// that index.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSetValInteger(ulong hview, int idx, int val);
    [DllImport("iecore.dll")]
    public static extern int TIETWainParamsGetValInteger(ulong hview, int idx);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSetValDouble(ulong hview, int idx, double val);
    [DllImport("iecore.dll")]
    public static extern double TIETWainParamsGetValDouble(ulong hview, int idx);
    /// <summary>
    /// No CharSet is given, so instr crosses as an ANSI string in the system code page. This
    /// differs from the UTF-16 strings sent by the Unicode declarations, and characters outside
    /// that code page do not keep their values.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSetValString(ulong hview, int idx, string instr);
    /// <summary>
    /// The string comes back as bytes written into a caller-allocated Byte array. No length is
    /// passed, so the array's size is whatever the caller chose, and the caller decodes the bytes
    /// itself.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsGetValString(ulong hview, int idx, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);

    /// <summary>
    /// The generic list accessors are addressed by a (context, prop) pair after the handle, and
    /// string items additionally by idx. The Get variant returns a raw IntPtr that the caller has
    /// to read itself.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr StringListGetValue(ulong hview,int context, int prop, int idx);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void StringListSetValue(ulong hview,int context, int prop, int idx, string instr);
    /// <summary>
    /// StringListCount returns the number of items for the same (context, prop) pair used by
    /// StringListGetValue and StringListSetValue.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int StringListCount(ulong hview,int context, int prop);
    [DllImport("iecore.dll")]
    public static extern int DoubleListCount(ulong hview,int context, int prop);
    /// <summary>
    /// DoubleListAdd returns an int after adding val to the list named by (context, prop).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int DoubleListAdd(ulong hview,int context, int prop, double val);
    [DllImport("iecore.dll")]
    public static extern void DoubleListClear(ulong hview,int context, int prop);
    /// <summary>
    /// Sub-properties are reached by an int subprop on the same (context, prop) list, read as
    /// double here and written by DoubleListSetSubProp.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double DoubleListGetSubProp(ulong hview,int context, int prop, int subprop);
    [DllImport("iecore.dll")]
    public static extern void DoubleListSetSubProp(ulong hview,int context, int prop, int subprop, double val);
    /// <summary>
    /// Removes by index within the list that context and prop name.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void DoubleListDelete(ulong hview,int context, int prop, int index);
    /// <summary>
    /// The IntList calls mirror the DoubleList ones with int values: Count, Add, Clear,
    /// sub-property get/set and Delete, all addressed by (context, prop).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int IntListCount(ulong hview, int context, int prop);
    [DllImport("iecore.dll")]
    public static extern int IntListAdd(ulong hview,int context, int prop, int val);
    [DllImport("iecore.dll")]
    public static extern void IntListClear(ulong hview, int context, int prop);
    [DllImport("iecore.dll")]
    public static extern int IntListGetSubProp(ulong hview, int context, int prop, int subprop);
    [DllImport("iecore.dll")]
    public static extern void IntListSetSubProp(ulong hview, int context, int prop, int subprop, int val);
    [DllImport("iecore.dll")]
    public static extern void IntListDelete(ulong hview, int context, int prop, int index);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSetDefaultParams(ulong hview);
    /// <summary>
    /// Takes a source handle and a destination handle, in that order.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsCopyTo(ulong hview, ulong desthview);
    /// <summary>
    /// No CharSet is given, so the source name crosses as ANSI, unlike the UTF-16 file names
    /// elsewhere in this class.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSelectSourceByName(ulong hview,string source);
    [DllImport("iecore.dll")]
    public static extern int TIETWainParamsGetDefaultSource(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsUpdate(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsFreeResources(ulong hview);
    [DllImport("iecore.dll")]
    public static extern bool TIETWainParamsGetFromScanner(ulong hview);
    /// <summary>
    /// Mouse down, up, click and double click are registered through separate calls that all take
    /// the OnMouseCallBack delegate type. Each registration is a distinct native function pointer,
    /// and each delegate passed has to stay referenced by the caller for as long as events may
    /// arrive.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnMouseDown(ulong hview, OnMouseCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnMouseUp(ulong hview, OnMouseCallBack callback);
    /// <summary>
    /// OnClick takes OnClickCallBack, a different delegate type from the mouse events, so a handler
    /// written for OnMouseCallBack does not fit here.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnClick(ulong hview, OnClickCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnMouseClick(ulong hview, OnMouseCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnMouseDoubleClick(ulong hview, OnMouseCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnFinishWork(ulong hview, OnFinishWorkCallBack callback);
    /// <summary>
    /// Selection changing and changed each have their own delegate type and registration call.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnSelectionChanging(ulong hview, OnSelectionChangingCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnSelectionChanged(ulong hview,OnSelectionChangedCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnDblClick(ulong hview,OnDblClickCallBack callback);
    /// <summary>
    /// Returns a raw pointer into native memory for one row. The garbage collector does not track
    /// it, so reading it takes Marshal.Copy or unsafe code, with the row length from
    /// TImageEnViewGetBitmapRowLen.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern IntPtr TImageEnViewBitmapGetScanline(ulong hview, int row);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetLocation(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLocation(ulong hview, int location);
    /// <summary>
    /// Returns a device context handle as IntPtr; the marshaller does not release it.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern IntPtr TImageEnViewGetBitmapHDC(ulong hview);
    /// <summary>
    /// TImageEnVectSetDPI and TImageEnVectGetDPI both take the extra int o, so o selects which DPI
    /// value is meant.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetDPI(ulong hview, int v ,int o);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetDPI(ulong hview,int o);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjGraphicRender(ulong hview,bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjGraphicRender(ulong hview);
    /// <summary>
    /// Selection area and length come back as doubles, while the centroid is read as two separate
    /// ints, one per axis.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetSelectionArea(ulong hview);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetSelectionLen(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetSelectionCentroidX(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetSelectionCentroidY(ulong hview);
    /// <summary>
    /// Per-object calls add an int hobj after the view handle; polyline length and area are doubles
    /// and the centroid is two int calls, one per axis.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetPolylineLen(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetPolylineArea(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetPolylineCentroidX(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetPolylineCentroidY(ulong hview, int hobj);
    /// <summary>
    /// Points are added one per call with X and Y, and removed by Index.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectAddPolyLinePoint(ulong hview,int hobj, int X, int Y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectRemovePolyLinePoint(ulong hview, int hobj, int Index);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetMeasureTrack(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetMeasureTrack(ulong hview);
    /// <summary>
    /// px is an int count of pixels and mm a double length. Measuring 100 pixels as 25.4 mm would
    /// be passed as (100, 25.4).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetScaleFromPixels(ulong hview, int px,double mm);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetScaleFactor(ulong hview, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetScaleFactor(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetScaleFromSelectionLen(ulong hview, double mm);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCancelInteracts(ulong hview);
    /// <summary>
    /// The object count is an int, and the extents come back through a ref IERect that the native
    /// side fills in.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjectsCount(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjectsExtents(ulong hview,ref IERect result);
    /// <summary>
    /// From here the vector object properties follow one pattern: a Set taking (hview, hobj, value)
    /// and a Get taking (hview, hobj). Colour getters return void and write through a ref IERGB.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjKind(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjKind(ulong hview, int hobj);
    /// <summary>
    /// The pen colour goes in by value and comes back through ref IERGB in
    /// TImageEnVectGetObjPenColor; the brush and label brush colours below use the same split.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjPenColor(ulong hview, int hobj, IERGB v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjPenColor(ulong hview, int hobj,ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjPenStyle(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjPenStyle(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjPenWidth(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjPenWidth(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBrushColor(ulong hview, int hobj, IERGB v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjBrushColor(ulong hview, int hobj,ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBrushStyle(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjBrushStyle(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjLabelBrushColor(ulong hview, int hobj, IERGB v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjLabelBrushColor(ulong hview, int hobj,ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjLabelBrushStyle(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjLabelBrushStyle(ulong hview, int hobj);
    /// <summary>
    /// Begin and end shapes are int codes, with the shape width and height as separate int pairs
    /// after them.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBeginShape(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjBeginShape(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjEndShape(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjEndShape(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjShapeWidth(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjShapeWidth(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjShapeHeight(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjShapeHeight(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjLabelPosition(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjLabelPosition(ulong hview, int hobj);
    /// <summary>
    /// With no EntryPoint set, each method name is the symbol looked up in iecore.dll. The lookup
    /// is case-sensitive, so the differing capitalisation of SetObjTextAutoSize and
    /// GetObjTextAutosize has to match the exports and cannot be made consistent on the C# side
    /// alone.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextAutoSize(ulong hview, int hobj, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjTextAutosize(ulong hview, int hobj);
    /// <summary>
    /// The font angle is a double while the font height is an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjFontAngle(ulong hview, int hobj, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetObjFontAngle(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjFontHeight(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjFontHeight(ulong hview, int hobj);
    /// <summary>
    /// The getter's spelling, TImageEnVectGetObjtextAlign, is part of the symbol lookup for the
    /// same reason as the text autosize pair.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextAlign(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjtextAlign(ulong hview, int hobj);
    /// <summary>
    /// Left and Top have separate Set/Get pairs, but TImageEnVectObjRight and TImageEnVectObjBottom
    /// below are single calls taking write and newValue. The four sides of an object are not
    /// reached the same way.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjLeft(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjLeft(ulong hview, int hobj);
    /// <summary>
    /// With write set, newValue is sent; either way the call returns an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectObjRight(ulong hview, int hobj, bool write, int newValue);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectObjBottom(ulong hview, int hobj, bool write, int newValue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTop(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjTop(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjWidth(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjWidth(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjHeight(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjHeight(ulong hview, int hobj);
    /// <summary>
    /// The ID is an int property set and read per object; TImageEnVectGetObjFromID further down
    /// goes the other way, from ID to hobj.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjID(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjID(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjStyle(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjStyle(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjRulerUnit(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjRulerUnit(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjRulerType(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjRulerType(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTransparency(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjTransparency(ulong hview, int hobj);
    /// <summary>
    /// A point's X and Y come from two separate calls with the same idx, and
    /// TImageEnVectGetObjPolylinePointsCount gives the count that bounds idx.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjPolylinePointsX(ulong hview, int hobj,int idx);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjPolylinePointsY(ulong hview, int hobj,int idx);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjPolylinePointsCount(ulong hview, int hobj);
    /// <summary>
    /// Closed state is a bool in the setter and a Boolean in the getter, the same type under two
    /// names.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjPolylineClosed(ulong hview,int hobj, bool v);
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnVectGetObjPolylineClosed(ulong hview,int hobj);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetObjAngleValue(ulong hview, int hobj);
    /// <summary>
    /// The bitmap is passed as a ulong handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBitmap(ulong hview, int hobj, ulong v);
    /// <summary>
    /// ot is a ulong passed by value and the call returns void, so nothing can come back through ot
    /// itself; any result has to land in whatever ot identifies.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjBitmap(ulong hview, int hobj, ulong ot);
    /// <summary>
    /// Text is sent as UTF-16 and read back as a raw IntPtr by TImageEnVectGetObjText. CharSet only
    /// affects string parameters, so it has no effect on that getter's pointer result.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectSetObjText(ulong hview, int hobj, string instr);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnVectGetObjText(ulong hview, int hobj);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectSetObjFontName(ulong hview, int hobj, string instr);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnVectGetObjFontName(ulong hview, int hobj);
    /// <summary>
    /// No CharSet is given, so object names cross as ANSI, unlike object text and font names.
    /// TImageEnVectGetObjFromName below is also ANSI, so a name is set and looked up in the same
    /// encoding.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjName(ulong hview, int hobj, string instr);
    /// <summary>
    /// The name is written as bytes into a caller-allocated array; no length is passed, so the
    /// array's size is set by the caller alone.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjName(ulong hview, int hobj, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjFontStyles(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjFontStyles(ulong hview, int hobj);
    /// <summary>
    /// Soft shadow settings are four pairs: a bool switch, a double radius and two int offsets.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjSoftShadowEnabled(ulong hview, int hobj, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjSoftShadowEnabled(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjSoftShadowRadius(ulong hview, int hobj, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetObjSoftShadowRadius(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjSoftShadowOffsetX(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjSoftShadowOffsetX(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjSoftShadowOffsetY(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjSoftShadowOffsetY(ulong hview, int hobj);
    /// <summary>
    /// The rectangle comes back through ref IERect and goes in by value on TImageEnVectSetObjRect.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjRect(ulong hview, int hobj, ref IERect result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjRect(ulong hview, int hobj, IERect v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetAllObjectsHidden(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetAllObjectsHidden(ulong hview);
    /// <summary>
    /// The icon is passed as a ulong along with an int width and height.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBitmapICO(ulong hview, int hobj, ulong ico, int iwidth, int iheight);
    /// <summary>
    /// Reads the bitmap from a named file and reports with a bool, marshalled as 4-byte BOOL.
    /// </summary>
    [DllImport("iecore.dll", CharSet=CharSet.Unicode)]
    public static extern bool TImageEnVectSetObjBitmapFromFile(ulong hview, int hobj, string fileName);
    /// <summary>
    /// Both calls take a second hobj, refobj, as the object to place this one in front of or
    /// behind.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjFrontOf(ulong hview, int hobj, int refobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBackTo(ulong hview, int hobj, int refobj);
    /// <summary>
    /// Object selection is handled per hobj by IsSelObject, UnSelObject and AddSelObject, and for
    /// all objects at once by the two calls after them.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectIsSelObject(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectUnSelObject(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectAddSelObject(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectUnSelAllObjects(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSelAllObjects(ulong hview);
    /// <summary>
    /// The maximum selection distance is a single int per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetMaxSelectionDistance(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetMaxSelectionDistance(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectRemoveAllObjects(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectRemoveObject(ulong hview, int hobj);
    /// <summary>
    /// Returns an int of the same type as the hobj parameters, which is how a caller obtains a
    /// value to pass to the per-object calls.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectAddNewObject(ulong hview);
    /// <summary>
    /// Selected objects are read one index at a time, with TImageEnVectGetSelObjectsCount giving
    /// how many there are.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetSelObjects(ulong hview, int idx);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetSelObjectsCount(ulong hview);
    /// <summary>
    /// Three ways to get an hobj: by ANSI name, by ID or by index. TImageEnVectGetIndexFromObj
    /// further down converts an hobj back to an index.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjFromName(ulong hview, string oName);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjFromID(ulong hview, int oID);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjFromIndex(ulong hview, int idx);
    /// <summary>
    /// The destination is a ulong view handle, so objects can be copied between views.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCopyObjectTo(ulong hview, int hobj, ulong Dest);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCopyAllObjectsTo(ulong hview, ulong Dest);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCopySelectedObjectsTo(ulong hview, ulong Dest);
    /// <summary>
    /// Distance is passed by reference as an 8-byte double, so the distance found comes back in it.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectFindObjectAt(ulong hview, int x, int y, [In, Out] [MarshalAs(UnmanagedType.R8)] ref double Distance);
    /// <summary>
    /// Takes a point, a bool filter flag and an int tolerance, and returns an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectCreatePolygonFromEdge(ulong hview,int x, int y, bool maxfilter, int tolerance);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectCreateImageFromSelectedArea(ulong hview,int feather, bool smooth);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCopyObjectsToBack(ulong hview, bool Antialias);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectRemovePolygonJaggedEdges(ulong hview, int hobj);
    /// <summary>
    /// MaxPoints is an int cap passed with the object.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSimplifyPolygon(ulong hview, int hobj, int MaxPoints);
    /// <summary>
    /// Saving returns nothing while TImageEnVectLoadFromFileIEV returns a bool, so only the load
    /// reports back.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectSaveToFileIEV(ulong hview, string nf);
    [DllImport("iecore.dll", CharSet=CharSet.Unicode)]
    public static extern bool TImageEnVectLoadFromFileIEV(ulong hview, string nf);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnVectImportDXF(ulong hview, string nf);
    /// <summary>
    /// Copy and cut take only the handle, while TImageEnVectObjPasteFromClipboard adds an X and Y
    /// offset.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjCopyToClipboard(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjCutToClipboard(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjPasteFromClipboard(ulong hview, int OffsetX, int OffsetY);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjSaveUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjClearUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjClearAllUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjCanUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern Int32 TImageEnVectGetObjUndoCount(ulong hview);
    /// <summary>
    /// Position is an int that the caller picks; TImageEnVectGetObjUndoCount above returns how many
    /// undo entries there are.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjUndoAt(ulong hview, int Position);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectObjUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjUndoLimit(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjUndoLimit(ulong hview);
    /// <summary>
    /// Measure unit, float digits and float precision are three separate int settings per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetMUnit(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetMUnit(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetFloatDigits(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetFloatDigits(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetFloatPrecision(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetFloatPrecision(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetShareBitmaps(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetShareBitmaps(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetZoomObjectsWidth(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetZoomObjectsWidth(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetBitmapResampleFilter(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetBitmapResampleFilter(ulong hview);
    /// <summary>
    /// Drag-length end, new object, object double click, object over and select object each take
    /// their own delegate type. Every delegate passed must stay referenced by the caller, as with
    /// the other callbacks.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnDragLenEnd(ulong hview, OnDragLenEndCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnNewObject(ulong hview, OnNewObjectCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnObjectDblClick(ulong hview, OnObjectDblClickCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnObjectOver(ulong hview, OnObjectOverCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnSelectObject(ulong hview, OnSelectObjectCallBack callback);
    /// <summary>
    /// Streams are passed as ulong values, not as System.IO.Stream objects, so a managed stream
    /// cannot be handed to these calls directly.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOLoadFromStreamFormat(ulong hview, ulong Stream, int format);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSaveToStreamFormat(ulong hview, ulong Stream, int format);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOLoadFromStream(ulong hview, ulong stream);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOParamsFromStream(ulong hview, ulong stream);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOParamsFromStreamFormat(ulong hview, ulong stream, int format);
    /// <summary>
    /// Returns an int code for the stream passed as a ulong.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOFindStreamFormat(ulong hview,ulong stream);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSaveToStreamIEV(ulong hview, ulong stream);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectLoadFromStreamIEV(ulong hview, ulong stream);
    /// <summary>
    /// Saving a selection returns nothing; TImageEnViewLoadSelectionFromStream returns a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSaveSelectionToStream(ulong hview, ulong stream);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLoadSelectionFromStream(ulong hview, ulong stream);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjFontLocked(ulong hview, int hobj, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjFontLocked(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjMemoBorderColor(ulong hview, int hobj,IERGB v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectGetObjMemoBorderColor(ulong hview, int hobj, ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjMemoBorderStyle(ulong hview, int hobj, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjMemoBorderStyle(ulong hview, int hobj);
    /// <summary>
    /// The orientation comes back as an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcCalcOrientation(ulong hview);
    /// <summary>
    /// Returns an int and takes a double frame rate and a codec string. TImageEnViewIOSaveToAVI
    /// below takes only the handle, so it writes to whatever this call set up for the same view.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOCreateAVIFile(ulong hview, string filename, double rate, string codec);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSaveToAVI(ulong hview);
    /// <summary>
    /// Sets the text curve from two doubles; TImageEnVectSetObjTextCurveShape and
    /// TImageEnVectSetObjTextCurveFromPolyline offer other ways to set it.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextCurve(ulong hview, int hobj, double x, double y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextCurveShape(ulong hview, int hobj, int shape, int phase, bool dforward);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextCurveFromPolyline(ulong hview, int hobj, int source);
    /// <summary>
    /// Takes a destination view handle and an antialias flag.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectDrawObjectsTo(ulong hview, ulong destview,bool antialias);
    /// <summary>
    /// Pixel access is split by format: 8-bit and 16-bit values cross as int and 32-bit float
    /// values as double. The 32-bit setter is spelled TImageEnViewSetPixe32f, and that spelling is
    /// what is looked up in iecore.dll.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetPixel8(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixel8(ulong hview, int x, int y, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetPixel16(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixel16(ulong hview, int x, int y, int val);
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewGetPixel32f(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixe32f(ulong hview, int x, int y, double val);
    /// <summary>
    /// Alpha is read and written per pixel as an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetAlpha(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAlpha(ulong hview, int x, int y, int val);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBoxHighLight(ulong hview, int hobj, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjBoxHighLight(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetUseCentralGrip(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetUseCentralGrip(ulong hview);
    /// <summary>
    /// Both calls take an int channel; the setter adds an int offset.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetChannelOffset(ulong hview, int channel, int offset);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetChannelOffset(ulong hview, int channel);
    /// <summary>
    /// Display contrast is an int setting per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetDisplayContrast(ulong hview, int contrast);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetDisplayContrast(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSharpen(ulong hview, int Intensity, int Neighbourhood);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCenterImage(ulong hview);
    /// <summary>
    /// Takes a centre point with a width and height, not two corners as TImageEnViewSelect does: an
    /// ellipse 50 wide and 30 high around (100, 100) is passed as (100, 100, 50, 30, Op).
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectEllipse(ulong hview, int CenterX, int CenterY, int Width, int Height, int Op);
    /// <summary>
    /// Moves the selection by an offset rather than to an absolute position.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewMoveSelection(ulong hview, int offsetx, int offsety);
    /// <summary>
    /// The legacy bitmap flag is a bool Set/Get pair.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLegacyBitmap(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetLegacyBitmap(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjAutoUndo(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjAutoUndo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcBlur(ulong hview, double radius);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAddSoftShadow(ulong hview, double radius, int OffSetX, int OffSetY, bool AdaptSize, IERGB ShadowColor, int Intensity);
    /// <summary>
    /// The mouse wheel settings are five independent Set/Get pairs: a bool invert flag and int
    /// action, variation, value and zoom position.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewWheelSetInvertDirection(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewWheelGetInvertDirection(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewWheelSetAction(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewWheelGetAction(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewWheelSetVariation(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewWheelGetVariation(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewWheelSetValue(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewWheelGetValue(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewWheelSetZoomPosition(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewWheelGetZoomPosition(ulong hview);

    /// <summary>
    /// Returns the row length for the bitmap, which is what a caller needs to step between rows
    /// reached through TImageEnViewBitmapGetScanline.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetBitmapRowLen(ulong hview);
    /// <summary>
    /// The DIB is passed as a raw IntPtr; the marshaller neither copies nor frees what it points
    /// to.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCopyFromDIB(ulong hview, IntPtr hdib);
    /// <summary>
    /// Returns an IntPtr for the region between the two corners. TImageEnViewDestroyDIB below takes
    /// an IntPtr of the same kind, and the marshaller never releases the returned pointer on its
    /// own.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern IntPtr TImageEnViewCopyToDIB(ulong hview, int x1, int y1,int x2,int y2);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewDestroyDIB(ulong hview, IntPtr hdib);
    /// <summary>
    /// Takes no view handle, only a raw IntPtr, and reports with a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool WindowsDeleteObject(IntPtr handle);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOAcquire(ulong hview);
    /// <summary>
    /// Apis is an int code, and the bool result is marshalled as 4-byte BOOL.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOSelectAcquireSource(ulong hview, int Apis);
    /// <summary>
    /// Selects colours by a range from MinColor to MaxColor, while
    /// TImageEnViewProcSetTransparentColors2 below uses a single colour with a tolerance; both set
    /// the same kind of int Alpha.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSetTransparentColors(ulong hview, IERGB MinColor, IERGB MaxColor, int Alpha);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSetTransparentColors2(ulong hview, IERGB Color, int Tolerance, int Alpha);
    /// <summary>
    /// Returns a RetVal1 struct by value, so the C# layout of RetVal1 must match what the native
    /// side returns.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern RetVal1 TImageEnViewProcGetDominantColor(ulong hview);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOEnumICOIm(ulong hview, string filename);
    /// <summary>
    /// Layers are addressed by int index. TImageEnViewLayersGetCount and the current-layer pair
    /// below give the count and the active index.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersRemove(ulong hview, int idx);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMove(ulong hview, int CurIndex, int NewIndex);
    /// <summary>
    /// Takes two layer indices and a bool saying whether the upper one is removed.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMerge(ulong hview, int Layer0, int Layer1, bool RemoveUpperLayer);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMerge2(ulong hview);
    /// <summary>
    /// LayerList crosses as a pointer to its first int, so LayerListLength is the only count the
    /// native side gets and it has to equal the number of indices meant.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMerge3(ulong hview, [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] LayerList,int LayerListLength);
    /// <summary>
    /// One call both reads and writes the merge filter: with write set, newValue is sent, and an
    /// int comes back either way.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersMergeFilter(ulong hview, bool write, int newValue);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersGetCount(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersSetCurrent(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersGetCurrent(ulong hview);
    /// <summary>
    /// The numbered LayersAdd variants differ only in what describes the new layer: a kind, a size
    /// and pixel format, a bitmap handle, a file, a shape or a text. Each returns an int, while the
    /// LayersInsert variants take a Position first and return void.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersAdd(ulong hview, int Kind);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersAdd5(ulong hview, int Shape, int PosX, int PosY, int Width, int Height);
    /// <summary>
    /// Text and FontName cross as UTF-16 and FontColor as an IERGB by value; FontSize, PosX and
    /// PosY are ints.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewLayersAdd6(ulong hview, string Text, int FontSize, IERGB FontColor, string FontName, int PosX, int PosY);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersInsert(ulong hview, int Position, int Kind);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersInsert2(ulong hview, int Position, int Width, int Height, int PixelFormat, int PosX, int PosY);
    /// <summary>
    /// The bitmap to insert is given as another view handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersInsert3(ulong hview, int Position, ulong Bitmap_hview);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewLayersInsert4(ulong hview, int Position, string FileName, int PosX, int PosY);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersInsert5(ulong hview, int Position, int Shape, int PosX, int PosY, int Width, int Height);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewLayersInsert6(ulong hview, int Position, string Text, int FontSize, IERGB FontColor, string FontName, int PosX, int PosY);
    /// <summary>
    /// Layer sync and layer draw box are separate bool Set/Get pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLayersSync(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetLayersSync(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLayersDrawBox(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetLayersDrawBox(ulong hview);
    /// <summary>
    /// Takes a point and returns an int layer index.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewFindLayerAt(ulong hview,int x, int y);
    [DllImport("iecore.dll")]
    public static extern double TImageEnVectGetObjDiagLen(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRemoveIsolatedPixels(ulong hview, int NoiseColor, int PixelsCount);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRemoveNoise(ulong hview, int Iterations, bool InvertImage);
    /// <summary>
    /// The async state is read as an int, while TImageEnViewIOSetAsyncMode and
    /// TImageEnViewIOGetAsyncMode handle the mode as a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOGetAsyncRunning(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetAsyncMode(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOGetAsyncMode(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetSimplifiedParamsDialogs(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOGetSimplifiedParamsDialogs(ulong hview);
    /// <summary>
    /// TImageEnViewIOAcquireOpen returns a bool and TImageEnViewIOAcquireClose takes only the
    /// handle, so they bracket whatever is done in between on the same view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOAcquireOpen(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOAcquireClose(ulong hview);
    /// <summary>
    /// The URL argument is named filename and crosses as UTF-16.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOLoadFromURL(ulong hview, string filename);
    /// <summary>
    /// No CharSet is given, so the proxy value crosses as ANSI; TImageEnViewIOGetProxy returns it
    /// as bytes in a caller-allocated array, addressed by the same validx.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetProxy(ulong hview, int validx, string val);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOGetProxy(ulong hview, int validx, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    /// <summary>
    /// TImageEnViewIOSaveToPDF takes no file name, so it writes to whatever this call opened for
    /// the same view. The close call, spelled TImageEnVIewIOClosePDFFile, ends the sequence, and
    /// the PS trio below follows the same pattern.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOCreatePDFFile(ulong hview, string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSaveToPDF(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVIewIOClosePDFFile(ulong hview);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOCreatePSFile(ulong hview,string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSaveToPS(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVIewIOClosePSFile(ulong hview);
    /// <summary>
    /// Fitting to width and fitting to height are separate calls taking only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewFitToWidth(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewFitToHeight(ulong hview);
    /// <summary>
    /// Auto stretch and auto shrink are two independent bool Set/Get pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAutoStretch(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetAutoStretch(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAutoShrink(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetAutoShrink(ulong hview);
    /// <summary>
    /// quickCheck is a bool passed with the question, and the answer comes back as a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIsEmpty(ulong hview, bool quickCheck);
    /// <summary>
    /// Mask depth and selection intensity are int settings; TImageEnViewMakeSelectionFeather takes
    /// a double radius.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionMaskDepth(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectionMaskDepth(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionIntensity(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectionIntensity(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewMakeSelectionFeather(ulong hview, double radius);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetSelectOnMouseDown(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetSelectOnMouseDown(ulong hview);
    /// <summary>
    /// The imageenio functions take no view handle and work from file names alone, so they can run
    /// without any view existing.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void imageenioExtractTIFFImageFile(string SourceFileName, string OutFileName, int idx);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void imageenioInsertTIFFImageFile(string SourceFileName, string InsertingFileName, string OutFileName, int idx);
    /// <summary>
    /// Starts from a given angle with a double resolution, an int range and a bool quality flag,
    /// and returns a double.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewProcSkewDetectionFine(ulong hview, double StartingAngle, double resolution, int range ,bool maxQuality);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRemoveRedEyes(ulong hview);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern Boolean TImageEnViewIOInjectJpegEXIF(ulong hview, string filename);
    /// <summary>
    /// Colour management is switched on or off for the whole library, since neither call takes a
    /// handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void imageenioSetEnableCMS(bool val);
    [DllImport("iecore.dll")]
    public static extern bool imageenioGetEnableCMS();
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjAntialias(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjAntialias(ulong hview);
    /// <summary>
    /// Takes only a file name and returns an int.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int imageenioIECalcJpegFileQuality(string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetNativePixelFormat(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOGetNativePixelFormat(ulong hview);
    /// <summary>
    /// The view change delegate has to stay referenced by the caller, like every callback
    /// registered here.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnViewChange(ulong hview, OnViewChangeCallBack callback);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetAutoCursors(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAutoCursors(ulong hview, bool val);
    /// <summary>
    /// The first parameter is hbase, a ulong like hview. Values are indexed doubles read and
    /// written by idx.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIOPrintPreviewParamsSet(ulong hbase, int idx, double val);
    [DllImport("iecore.dll")]
    public static extern double TIOPrintPreviewParamsGet(ulong hbase, int idx);
    /// <summary>
    /// Selection aspect ratio is a double, while the absolute width and height are separate int
    /// pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionAspectRatio(ulong hview, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewGetSelectionAspectRatio(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionAbsWidth(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectionAbsWidth(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionAbsHeight(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSelectionAbsHeight(ulong hview);
    /// <summary>
    /// Takes a new DPI and a resample filter code, both ints.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewChangeResolution(ulong hview, int NewDPI, int ResampleFilter);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAddInnerShadow(ulong hview, double radius, int OffSetX, int OffSetY, IERGB ShadowColor);
    /// <summary>
    /// Crop takes two corners. TImageEnViewProcCrop2 adds a double rotation and an int antialias
    /// mode, and TImageEnViewProcCrop3 takes four points as eight doubles in the order p0, p1, p2,
    /// p3, x before y.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcCrop(ulong hview, int x1, int y1, int x2, int y2);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcCrop2(ulong hview, int x1, int y1, int x2, int y2, double Rotation, int AntialiasMode);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcCrop3(ulong hview, double p0_x, double p0_y, double p1_x, double p1_y, double p2_x, double p2_y, double p3_x, double p3_y);
    /// <summary>
    /// The resulting rectangle comes back through ref IERect while DoCrop is passed alongside as a
    /// bool; Tolerance and background describe what counts as border.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoCrop(ulong hview, int Tolerance, IERGB background, bool DoCrop, ref IERect res);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOLoadFromFileAuto(ulong hview, string nf);
    /// <summary>
    /// The TIFF insert calls return an int for both file and stream targets, as does
    /// TImageEnViewIOReplaceFileTIFF.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOInsertToFileTIFF(ulong hview, string nf);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOInsertToStreamTIFF(ulong hview, ulong Stream);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOReplaceFileTIFF(ulong hview, string nf);
    /// <summary>
    /// The source corner comes first, then the destination corner, then one size for both. Copying
    /// a 50 by 40 block from (10, 10) to (0, 0) passes SrcX 10, SrcY 10, DstX 0, DstY 0, RectWidth
    /// 50, RectHeight 40.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapCopyRectTo(ulong hview, ulong Dest_hview, int SrcX, int SrcY, int DstX, int DstY, int RectWidth, int RectHeight, Boolean CopyAlpha);
    /// <summary>
    /// The region is given by two corners followed by a destination point, with an IERGB and an int
    /// alpha for the background.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapMoveRegion(ulong hview, int x1, int y1, int x2, int y2, int DstX, int DstY, IERGB BackgroundValue, int BackgroundAlpha);
    /// <summary>
    /// Palette entries are set by index with an IERGB by value and read back through ref IERGB.
    /// TImageEnViewIEBitmapGetPaletteLength gives the number of entries.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapSetPalette(ulong hview, int index, IERGB v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapGetPalette(ulong hview, int index, ref IERGB result);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIEBitmapGetPaletteLength(ulong hview);
    /// <summary>
    /// Destination and source rectangles are each given as position plus size (xDst, yDst, dxDst,
    /// dyDst and the matching src values), so they may differ. A 100 by 100 source drawn into a 200
    /// by 200 destination passes dxSrc 100 and dxDst 200.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapRenderToTIEBitmapEx(ulong hview, ulong Dest_hview, int xDst, int yDst, int dxDst, int dyDst, int xSrc, int ySrc, int dxSrc, int dySrc, int Transparency, int Filter, int RenderOperation, double Opacity);
    /// <summary>
    /// Black and white values are double Set/Get pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapSetBlackValue(ulong hview, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewIEBitmapGetBlackValue(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapSetWhiteValue(ulong hview, double v);
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewIEBitmapGetWhiteValue(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapSetPaletteUsed(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIEBitmapGetPaletteUsed(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapSetBitAlignment(ulong hview, int v);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIEBitmapGetBitAlignment(ulong hview);
    /// <summary>
    /// CMYK and 48-bit RGB pixels are read through ref structs and written by value. The setters
    /// are spelled TImageEnViewSetPixeCMYK and TImageEnViewSetPixe48RGB, as exported.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewGetPixelCMYK(ulong hview, int x, int y, ref IECMYK result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixeCMYK(ulong hview, int x, int y, IECMYK v);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewGetPixel48RGB(ulong hview, int x, int y, ref IERGB48 result);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetPixe48RGB(ulong hview, int x, int y, IERGB48 v);
    /// <summary>
    /// Distinct from TImageEnViewGetEnableAlphaChannel above; each is its own native call.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewGetHasAlphaChannel(ulong hview);
    /// <summary>
    /// White balance comes in four forms: explicit double coefficients, gray world, a white point
    /// at a pixel, or automatic with only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcWhiteBalance_coef(ulong hview, double Red, double Green, double Blue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcWhiteBalance_GrayWorld(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcWhiteBalance_WhiteAt(ulong hview, int WhiteX, int WhiteY);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcWhiteBalance_AutoWhite(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAdjustGainOffset(ulong hview);
    /// <summary>
    /// Layers are saved with an int compression code to a stream or file, and the loads return a
    /// bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersSaveToStream(ulong hview, ulong stream, int compressionFormat);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersLoadFromStream(ulong hview, ulong stream);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewLayersSaveToFile(ulong hview, string filename, int compressionFormat);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnViewLayersLoadFromFile(ulong hview, string filename);
    /// <summary>
    /// Same open, load by index, close sequence as the AVI calls: TImageEnViewIOLoadFromMediaFile
    /// takes only a frame index, so it reads from what this call opened for the same view.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewIOOpenMediaFile(ulong hview, string fileName);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOCloseMediaFile(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOLoadFromMediaFile(ulong hview, int frameIndex);
    /// <summary>
    /// Spelled TImageENViewProcSelPastFromClip, and that exact casing is the symbol looked up in
    /// iecore.dll.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageENViewProcSelPastFromClip(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetCenterNewObjects(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetCenterNewObjects(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOGetPrintingFilterOnSubsampling(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetPrintingFilterOnSubsampling(ulong hview, int v);
    /// <summary>
    /// No CharSet is given, so the plug-in path crosses as ANSI. The call returns an int and takes
    /// no view handle, as does imageenioFileFormatRemove.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int imageenioAddExtIOPlugin(string fileName);
    [DllImport("iecore.dll")]
    public static extern void imageenioFileFormatRemove(int fileType);
    /// <summary>
    /// The cursor is a raw IntPtr in both directions; the marshaller neither copies nor frees it.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetCursor(ulong hview, System.IntPtr cursor);
    [DllImport("iecore.dll")]
    public static extern System.IntPtr TImageEnViewGetCursor(ulong hview);
    /// <summary>
    /// Gamma is a double and each colour channel has its own Boolean flag, in red, green, blue
    /// order.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcGammaCorrect(ulong hview, double Gamma, Boolean red, Boolean green, Boolean blue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewStretch(ulong hview);
    /// <summary>
    /// Copies, orientation and printer index are global Set/Get pairs with no handle. The printer
    /// list is read by index up to PrinterGetPrintersCount, and each name comes back as a raw
    /// IntPtr.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void PrinterSetCopies(int val);
    [DllImport("iecore.dll")]
    public static extern int PrinterGetCopies();
    [DllImport("iecore.dll")]
    public static extern void PrinterSetOrientation(int val);
    [DllImport("iecore.dll")]
    public static extern int PrinterGetOrientation();
    [DllImport("iecore.dll")]
    public static extern void PrinterSetPrinterIndex(int val);
    [DllImport("iecore.dll")]
    public static extern int PrinterGetPrinterIndex();
    [DllImport("iecore.dll")]
    public static extern int PrinterGetPrintersCount();
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr PrinterGetPrinters(int idx);
    /// <summary>
    /// TImageEnViewSetAlphaRangePixelsColor below narrows the same kind of colour change to pixels
    /// whose alpha lies between alphaMin and alphaMax.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectedPixelsColor(ulong hview, IERGB color);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetAlphaRangePixelsColor(ulong hview, int alphaMin, int alphaMax, IERGB color);
    /// <summary>
    /// Points crosses as a pointer to the first IEPoint, so PointsCount is the only count the
    /// native side sees and it has to agree with the array.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjPolylinePoints(ulong hview, int hobj, [In, Out, MarshalAs(UnmanagedType.LPArray)] IEPoint[] Points,int PointsCount);
    /// <summary>
    /// Returns a device context as IntPtr.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern System.IntPtr TImageEnViewGetCanvasHDC(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcPaintMark(ulong hview, int Frequency, IERGB Color);
    /// <summary>
    /// Transition timing is an int Set/Get pair.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetTransitionTiming(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetTransitionTiming(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersClear(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetZoomSelectionAspectRatio(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetZoomSelectionAspectRatio(ulong hview);
    /// <summary>
    /// Returns an int from a call that takes only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersCreateFromSelection(ulong hview);
    /// <summary>
    /// The wallpaper file name crosses as UTF-16, with style as an int code.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewLoadWallPaper(ulong hview, string filename, int style);
    /// <summary>
    /// The three automatic enhancement variants take different argument lists: four ints; three
    /// ints, a double and a bool; and a double gamma with an int saturation.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoImageEnhance1(ulong hview, int SubsampledSize, int Slope, int Cut, int Neightbour);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoImageEnhance2(ulong hview, int ScaleCount, int ScaleCurve, double Variance, int ScaleHigh, bool Luminance);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoSharp(ulong hview, int Intensity, double rate);
    /// <summary>
    /// Three int adjustments are applied in one call, in order brightness, contrast, saturation.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAdjustBrightnessContrastSaturation(ulong hview, int Brightness, int Contrast, int Saturation);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcContrast2(ulong hview, double Amount);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAdjustSaturation(ulong hview, int Amount);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAdjustTint(ulong hview, int Amount);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAdjustLumSatHistogram(ulong hview, double Saturation, double Luminance);
    /// <summary>
    /// Shifts a single channel by an X and Y offset, filling with an int value.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcShiftChannel(ulong hview, int offsetX, int offsetY, int channel, int fillValue);
    /// <summary>
    /// Takes column and row counts as ints.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcMakeTile(ulong hview, int columns, int rows);
    /// <summary>
    /// The All variants save to a file or stream with an int image compression code, and the loads
    /// return a bool.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectSaveToFileAll(ulong hview, string filename, int imageCompression);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSaveToStreamAll(ulong hview, ulong Stream, int imageCompression);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnVectLoadFromFileAll(ulong hview, string filename);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectLoadFromStreamAll(ulong hview, ulong Stream);
    /// <summary>
    /// Objects are stored in or read from a TIFF file at a given pageIndex.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectSaveObjectsToTIFF(ulong hview, string fileName, int pageIndex);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnVectLoadObjectsFromTIFF(ulong hview, string fileName, int pageIndex);
    /// <summary>
    /// Rotates by a double angle with an int center code; TImageEnVectRotateObject below does the
    /// same for one hobj.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectRotateAllObjects(ulong hview, double angle, int center);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectRotateObject(ulong hview, int hobj, double angle, int center);
    /// <summary>
    /// Takes input and output file names as UTF-16 and no handle.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void imageenioIEOptimizeGIF(string InputFile, string OutputFile);
    /// <summary>
    /// Aborts is a bool passed with the wait.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOWaitThreads(ulong hview, bool Aborts);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapAutoCalcBWValues(ulong hview);
    /// <summary>
    /// Print preview parameters are saved to and loaded from a UTF-16 file name or a ulong stream,
    /// addressed through hbase.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TIOPrintPreviewParamsSaveToFile(ulong hbase, string FileName);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TIOPrintPreviewParamsLoadFromFile(ulong hbase, string FileName);
    [DllImport("iecore.dll")]
    public static extern void TIOPrintPreviewParamsSaveToStream(ulong hbase, ulong Stream);
    [DllImport("iecore.dll")]
    public static extern void TIOPrintPreviewParamsLoadFromStream(ulong hbase, ulong Stream);
    /// <summary>
    /// No CharSet is given, so both param and value cross as ANSI. TIPDialogParamsGet returns the
    /// value as bytes in a caller-allocated array.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsSet(ulong hview, string param, string value);

    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsGet(ulong hview, string param, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsSaveToFile(ulong hview, string FileName);
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsSaveToStream(ulong hview, ulong Stream);
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsLoadFromFile(ulong hview, string FileName);
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsLoadFromStream(ulong hview, ulong Stream);
    /// <summary>
    /// Seven int arguments follow the handle, all positional, so any two can be swapped without a
    /// compile error.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcMedianFilter(ulong hview, int WindowX, int WindowY, int Brightness, int Contrast, int Multiplier, int Threshold, int MedianOp);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcWallisFilter(ulong hview, int WinWidth, int WinHeight, int Mean, int StDev, int InGain, int Edge, int Limit, Boolean Thresholding);
    /// <summary>
    /// The target is another view handle, with the target size and a filter code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcResampleTo(ulong hview, ulong Target_hview, int TargetWidth, int TargetHeight, int FilterType);
    /// <summary>
    /// Takes a second image handle and a handle for a difference bitmap, and returns a double.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewProcCompareWith(ulong hview, ulong SecondImage_hview, ulong DiffBitmap_hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertToBW_FloydSteinberg(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRoundImage(ulong hview, int RoundWidth, int RoundHeight);
    /// <summary>
    /// Answers with a Boolean whether a redo step exists.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern Boolean TImageEnViewProcCanRedo(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcClearHiddenText(ulong hview);
    /// <summary>
    /// Undo limited to the area between two corners.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcUndoRect(ulong hview, int x1, int y1, int x2, int y2);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcColorize(ulong hview, int hue, int saturation, double luminosity);
    /// <summary>
    /// No CharSet is given, so the text crosses as ANSI. The call returns an int, and
    /// TImageEnViewProcGetHiddenDataSpace and TImageEnViewProcGetHiddenLength below return further
    /// ints.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcWriteHiddenText(ulong hview, string text);
    /// <summary>
    /// The text is written into a caller-allocated Byte array with no length passed, so
    /// TImageEnViewProcGetHiddenLength is the nearby call that can inform how large that array is
    /// made.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcReadHiddenText(ulong hview, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcGetHiddenDataSpace(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewProcGetHiddenLength(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOSetChangeBackground(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewIOGetChangeBackground(ulong hview);
    /// <summary>
    /// Returns the thread count as an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewIOGetThreadsCount(ulong hview);
    /// <summary>
    /// Saves with an int image format and an int text format code.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOSaveToText(ulong hview, string FileName, int ImageFormat, int TextFormat);
    /// <summary>
    /// The DCX helpers take file names and no handle, except TImageEnViewIOInsertToFileDCX, which
    /// inserts from a view.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int imageenioEnumDCXIm(string nf);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void imageenioDeleteDCXIm(string nf, int idx);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewIOInsertToFileDCX(ulong hview, string nf);
    /// <summary>
    /// Counts frames in a file without a view. imageenioIEExtToFileFormat below takes an ANSI
    /// string, since no CharSet is set there.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int imageenioIEGetFileFramesCount(string FileName);
    [DllImport("iecore.dll")]
    public static extern int imageenioIEExtToFileFormat(string ex);
    /// <summary>
    /// Takes a point, a width, two IERGB colours by value and an int tolerance.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcPaintPenMarker(ulong hview, int x, int y, int Width, IERGB Color, IERGB BackgroundColor, int Tolerance);
    /// <summary>
    /// Saving a selection takes only the handle, and restoring returns a bool.
    /// TImageEnViewGetSavedSelectionsCount and TImageEnViewDiscardSavedSelection show more than one
    /// saved selection can be held.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSaveSelection(ulong hview);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewRestoreSelection(ulong hview);
    /// <summary>
    /// Both lock and unlock return void, unlike the paint lock pair whose unlock returns an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLockUpdate(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewUnLockUpdate(ulong hview);
    /// <summary>
    /// Takes the handle of a second view as navigator, with an int options code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetNavigator(ulong hview, ulong nav_hview, int options);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSavedSelectionsCount(ulong hview);
    /// <summary>
    /// Unlike TImageEnViewSelect, the corners are named Left, Top, Right and Bottom, followed by
    /// corner rounding sizes and the Op code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectRoundRect(ulong hview, int Left, int Top, int Right, int Bottom, int RoundWidth, int RoundHeight, int Op);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewDiscardSavedSelection(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionOptionsMarkOuter(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetSelectionOptionsMarkOuter(ulong hview);
    /// <summary>
    /// Takes only the handle, like TImageEnViewPrepareTransition.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewAbortTransition(ulong hview);
    /// <summary>
    /// The image rectangle is passed as two corners.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewDisplayImageRect(ulong hview, int x1, int y1, int x2, int y2);
    /// <summary>
    /// No CharSet is given, so newDispo crosses as ANSI.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcDisposeChannels(ulong hview, string newDispo);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMergeAll(ulong hview, bool AlphaCompositing);
    [DllImport("iecore.dll")]
    public static extern void TIPDialogParamsSetDefaultParams(ulong hview);
    /// <summary>
    /// Returns an int and takes only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectCreatePolygonsFromSelection(ulong hview);
    /// <summary>
    /// Spelled TImageEnViewlayersDrawTo with a lower-case l, and that spelling is what is looked
    /// up. The destination is another view handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewlayersDrawTo(ulong hview, ulong desthview);
    /// <summary>
    /// Pixels between BeginColor and EndColor are given CastColor; all three are IERGB by value.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcCastColorRange(ulong hview, IERGB BeginColor, IERGB EndColor, IERGB CastColor);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBitmapBorder(ulong hview, int hobj, Boolean val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjBitmapBorder(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcDeinterlace(ulong hview, int mode);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcEdgeDetect_Sobel(ulong hview);
    /// <summary>
    /// Unlike TImageEnViewProcAutoCrop, takes a double BorderRate instead of a tolerance and
    /// colour; the rectangle still comes back through ref IERect.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoCrop2(ulong hview, double BorderRate, bool DoCrop, ref IERect res);
    /// <summary>
    /// Out-of-bitmap polylines and out-of-bitmap moving are separate bool pairs.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetAllowOutOfBitmapPolylines(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetAllowOutOfBitmapPolylines(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetAllowOutOfBitmapMoving(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetAllowOutOfBitmapMoving(ulong hview);
    /// <summary>
    /// The int l is passed with the handle, as in the other LayersFix calls below.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersFixSizes(ulong hview, int l);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjUndoMode(ulong hview, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjUndoMode(ulong hview);
    /// <summary>
    /// TImageEnViewProcRotateAndCrop takes a bool antialias switch and a mode.
    /// TImageEnViewProcRotateAndCrop2 drops the switch and adds a double Rate and an int
    /// CropAlgorithm.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRotateAndCrop(ulong hview, double Angle, bool antialias, int AntialiasMode);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcRotateAndCrop2(ulong hview, double Angle, int AntiAliasMode, double Rate, int CropAlgorithm);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjAspectRatio(ulong hview, int hobj, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjAspectRatio(ulong hview, int hobj);
    /// <summary>
    /// User select and user deselect each take their own delegate type, and each delegate has to
    /// stay referenced while registered.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnUserSelectObject(ulong hview, OnUserSelectObjectCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnUserDeSelectObject(ulong hview, OnUserDeSelectObjectCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionOptionsSelectTranspLayers(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetSelectionOptionsSelectTranspLayers(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjBoxInnerSelectable(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjBoxInnerSelectable(ulong hview);
    /// <summary>
    /// Text editability is set and read per hobj, while TImageEnVectSetObjEditOnNewText below is
    /// per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjTextEditable(ulong hview, int hobj, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjTextEditable(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcSetAutoConvertFormat(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewProcGetAutoConvertFormat(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjEditOnNewText(ulong hview, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectGetObjEditOnNewText(ulong hview);
    /// <summary>
    /// Takes a raw pointer with an int size and a format code. A managed byte array has to be
    /// pinned, for example with fixed or a GCHandle, for the duration of the call, and the int size
    /// limits one buffer to int.MaxValue bytes.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIOLoadFromBuffer(ulong hview, System.IntPtr Buffer, int BufferSize, int Format);
    /// <summary>
    /// The stream is a ulong handle, and the result is a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectSetObjBitmapFromStream(ulong hview, int hobj, ulong Stream, int format);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjMemoCharsBrushStyle(ulong hview, int hobj, int brushstyle);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjMemoCharsBrushStyle(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetFocus(ulong hview);
    /// <summary>
    /// Returns raw handles for the bitmap and its alpha as IntPtr.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern System.IntPtr TImageEnViewIEBitmapGetHandle(ulong hview);
    [DllImport("iecore.dll")]
    public static extern System.IntPtr TImageEnViewIEBitmapAlphaGetHandle(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcAutoImageEnhance3(ulong hview, double Gamma, int Saturation);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersCreateFromClipboard(ulong hview);
    /// <summary>
    /// RGBAtoAlpha is the only argument, a bool choosing between the two directions of the sync.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapSynchronizeRGBA(ulong hview, bool RGBAtoAlpha);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersSetAutoUndo(ulong hview, bool v);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersGetAutoUndo(ulong hview);
    /// <summary>
    /// TImageEnViewSetExternalBitmap takes another view handle, while
    /// TImageEnViewSetExternalBitmap2 takes a bitmap handle; both are ulong, so the compiler cannot
    /// tell them apart.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetExternalBitmap(ulong hview, ulong ext_hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetExternalBitmap2(ulong hview, ulong hiebitmap);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectObjIsVisible(ulong hview, int hobj);
    /// <summary>
    /// The label border is an int per object, while the grip shape below is per view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjLabelBorder(ulong hview, int hobj, int value);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjLabelBorder(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjGripShape(ulong hview, int value);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjGripShape(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetEnableInteractionHints(ulong hview, bool value);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewGetEnableInteractionHints(ulong hview);
    /// <summary>
    /// No CharSet is given, so passkey crosses as ANSI; the algorithm is an int code, and
    /// TImageEnViewProcDecrypt takes the same pair.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcEncrypt(ulong hview, string passkey, int algorithm);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcDecrypt(ulong hview, string passkey, int algorithm);
    /// <summary>
    /// The three calls here take an int l after the handle, like TImageEnViewLayersFixSizes.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersFixRotations(ulong hview, int l);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersFixBorders(ulong hview, int l);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersShowPropertiesDialog(ulong hview, int l);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewBrushShowPropertiesDialog(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewProcConvertToBWLocalThreshold(ulong hview, int WinSize, int Mode, int Offset);
    /// <summary>
    /// The SetGet_ calls take no handle and use a doset flag: with it set, the value is sent, and
    /// the current value comes back as the result.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool SetGet_iegUseCMYKProfile(bool doset, bool value);
    [DllImport("iecore.dll")]
    public static extern int SetGet_iegMaxImageEMFSize(bool doset, int value);
    /// <summary>
    /// Per-view counterpart of the doset pattern, for the layer rotation filter.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewGetSet_LayersRotationFilter(ulong hview, bool doset, int value);
    /// <summary>
    /// Takes a destination view handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewMoveContentTo(ulong hview, ulong Destination_hview);
    [DllImport("iecore.dll")]
    public static extern bool GetSet_iegUseGDIPlus(bool doset, bool value);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetSetPolylineEndingMode(ulong hview, bool doset, int val);
    /// <summary>
    /// The text for entry idx of the chosen list is written into a caller-allocated Byte array, and
    /// an int comes back separately.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetLists(ulong hview, int list, int idx, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    /// <summary>
    /// CharSet.Unicode makes format cross as UTF-16 here. TIEDirectShow_SetCurrentVideoFormat,
    /// TIEDirectShow_SetString and TIEDirectShow_SaveGraph set no CharSet, so their strings cross
    /// as ANSI.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TIEDirectShow_SetVideoInput(ulong hview, int idx, int instanceIndex, int width, int height, string format,int bitRate);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetAudioInput(ulong hview, int idx, int instanceIndex);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetVideoCodec(ulong hview, int idx);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetAudioCodec(ulong hview, int idx);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetString(ulong hview, int select,string value);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_GetString(ulong hview, int select, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SaveGraph(ulong hview,string fileName);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_Command(ulong hview, int cmd);
    /// <summary>
    /// Typed DirectShow accessors share one pattern: an int select, a doset flag and a value of the
    /// matching type. long in C# is always 64-bit, so the Int64 variant crosses as an 8-byte
    /// integer.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TIEDirectShow_GetSetBoolean(ulong hview, int select, bool doset, bool val);
    [DllImport("iecore.dll")]
    public static extern double TIEDirectShow_GetSetDouble(ulong hview, int select, bool doset, double val);
    [DllImport("iecore.dll")]
    public static extern long TIEDirectShow_GetSetInt64(ulong hview, int select, bool doset, long val);
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetSetInt(ulong hview, int select, bool doset, int val);
    /// <summary>
    /// Copies a sample into the view named by Dest_hview.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_GetSample(ulong hview, ulong Dest_hview);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetCurrentVideoFormat(ulong hview, int width, int height, string format);
    /// <summary>
    /// Video formats are read by select and idx, as an int or as bytes in a caller-allocated array.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetVideoFormatsInt(ulong hview, int select, int idx);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_GetVideoFormatsStr(ulong hview, int select, int idx, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetTVStandard(ulong hview, int val);
    /// <summary>
    /// Supported TV standards are read one index at a time as ints.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetSupportedTVStandards(ulong hview, int index);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_SetVCRHorizontalLocking(ulong hview, bool val);
    /// <summary>
    /// frames is an int count and the result a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TIEDirectShow_Step(ulong hview, int frames);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDSelectAt(ulong hview, int x, int y);
    /// <summary>
    /// Two ways to start at a position: title and chapter, or title with hours, minutes, seconds
    /// and frames as separate ints.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDPlayAt(ulong hview, int Title, int Chapter);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDPlayAt2(ulong hview, int Title, int Hours, int Minutes, int Seconds, int Frames);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDPlayAdvanced(ulong hview, bool PlayForward, double Speed);
    /// <summary>
    /// checkOnly is a bool passed alongside the page and type codes, and the result is a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TIEDirectShow_ShowPropertyPages(ulong hview, int proppages, int proptype, bool checkOnly);
    /// <summary>
    /// source and targetFormat are 64-bit longs while sourceFormat is an int, so the two format
    /// arguments do not share a type.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern long TIEDirectShow_ConvertTimeFormat(ulong hview, long source, int sourceFormat, long targetFormat);
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetVideoRenderNativeSize(ulong hview, int select);
    /// <summary>
    /// prop and subprop cross as ANSI, and the result is written into a caller-allocated Byte
    /// array.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDGetProperty(ulong hview, string prop,string subprop, [In, Out] [MarshalAs(UnmanagedType.LPArray)] Byte[] outstr);
    [DllImport("iecore.dll")]
    public static extern void TIEDirectShow_DVDShowMenu(ulong hview, int Menu);
    /// <summary>
    /// Returns the event code as an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TIEDirectShow_GetEventCode(ulong hview);
    /// <summary>
    /// New-frame and event callbacks each take their own delegate type; a frame handler may be
    /// called many times, and its delegate has to stay referenced throughout.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnDShowNewFrame(ulong hview, OnDShowNewFrameCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnDShowEvent(ulong hview, OnDShowEventCallBack callback);
    /// <summary>
    /// The destination comes before the source, as in memcpy, and len is an int byte count.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void IECopyMemory(IntPtr dest, IntPtr source, int len);
    /// <summary>
    /// The destination row length is passed separately, so the buffer's stride is set by the caller
    /// rather than taken from the bitmap.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewCopyBitmapToBuffer(ulong hview, IntPtr destPtr, int destRowlen);
    /// <summary>
    /// Global 64-bit setting read and written with the doset pattern;
    /// TImageEnViewIEBitmapGetSetMinFileSize below is the per-view version.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern long SetGetIEDefMinFileSize(bool doset, long newvalue);
    [DllImport("iecore.dll")]
    public static extern long TImageEnViewIEBitmapGetSetMinFileSize(ulong hview, bool doset, long val);
    /// <summary>
    /// Takes width, height and a pixel format code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewIEBitmapAllocate(ulong hview, int width, int height, int pixelformat);
    /// <summary>
    /// Takes no arguments and returns an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int IEGetVNumber();
    /// <summary>
    /// Takes a new parent window handle as IntPtr for an existing view.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewResetParent(ulong hview, System.IntPtr newParentHandle);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersRotateStep(ulong hview, bool doset, int value);
    /// <summary>
    /// Takes a target X and Y; TImageEnViewSmoothScrollValue below uses the doset pattern.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetViewXYSmooth(ulong hview, int x, int y);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewSmoothScrollValue(ulong hview, bool doset, int v);
    /// <summary>
    /// Colours are selected by a range of two IERGB, by one IERGB or by a palette index, each with
    /// an Op code.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectColors1(ulong hview, IERGB StartColor, IERGB FinalColor, int Op);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectColors2(ulong hview, IERGB Color, int Op);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectColors3(ulong hview, int ColorIndex, int Op);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersRotationAntialias(ulong hview, bool doset, bool val);
    /// <summary>
    /// Takes a second image handle, an int mode and a bool GrayScale flag, and returns a double.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern double TImageEnViewProcCompareHistogramWith(ulong hview, ulong SecondImage, int Mode, bool GrayScale);
    /// <summary>
    /// Per-object doset accessor returning an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectObjFontQuality(ulong hview, int hobj, bool doset, int val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectObjEnableFastDrawing(ulong hview, bool doset, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersSelectConstrains(ulong hview, bool doset, bool val);
    /// <summary>
    /// TImageEnViewBeginPostFrames takes a target handle with an int delay and interval, and
    /// TImageEnViewEndPostFrames takes the same target, so the two calls bracket frame posting to
    /// that target.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewBeginPostFrames(ulong hview, ulong target, int delay, int interval);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewEndPostFrames(ulong hview, ulong target);
    /// <summary>
    /// These LayersAdd variants, numbered 2 to 4, also return an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersAdd2(ulong hview, int Width, int Height, int PixelFormat);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersAdd3(ulong hview, ulong Bitmap_hview);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewLayersAdd4(ulong hview, string FileName,int PosX,int PosY);
    /// <summary>
    /// Copying to alpha takes a destination layer index, while creating from alpha returns an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersCopyToAlpha(ulong hview, int DestLayer);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersCreateFromAlpha(ulong hview);
    /// <summary>
    /// Selection grid size uses the doset pattern with an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewSelectionGridSize(ulong hview, bool doset, int value);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcReflection(ulong hview, int minAlpha, int maxAlpha, int percentage);
    /// <summary>
    /// Four destination corners go in as eight ints in order (x0, y0) to (x3, y3), followed by an
    /// alpha range.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcPerspectiveDraw(ulong hview, ulong Source_hview, int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3, int alphaMin, int alphaMax);
    /// <summary>
    /// Returns an IEQuadCoords struct by value. TImageEnProcProjectDraw1 sizes the result with
    /// destWidth and destHeight, while TImageEnProcProjectDraw2 takes a double scale in their
    /// place.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern IEQuadCoords TImageEnProcProjectDraw1(ulong hview, ulong Source_hview, int centerDestX, int centerDestY, int destWidth, int destHeight, double depth, int translateX, int translateY, double rotateX, double rotateY, int specularAlphaMin, int specularAlphaMax);
    [DllImport("iecore.dll")]
    public static extern IEQuadCoords TImageEnProcProjectDraw2(ulong hview, ulong Source_hview, int centerDestX, int centerDestY, double scale, double depth, int translateX, int translateY, double rotateX, double rotateY, int specularAlphaMin, int specularAlphaMax);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcAdjustTemperature(ulong hview, int temperature);
    /// <summary>
    /// The numbered variants split by target: 1 takes a UTF-16 file name and 2 takes a ulong
    /// stream, for both load and save.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TIETWainParamsSourceSettingsLoad1(ulong hview, string fileName);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSourceSettingsLoad2(ulong hview, ulong stream);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TIETWainParamsSourceSettingsSave1(ulong hview, string fileName);
    [DllImport("iecore.dll")]
    public static extern void TIETWainParamsSourceSettingsSave2(ulong hview, ulong stream);
    /// <summary>
    /// Clipboard availability is asked separately for the image and for vector objects.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnProcIsClipboardAvailable(ulong hview);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectObjIsClipboardAvailable(ulong hview);
    /// <summary>
    /// Variant 1 takes one file name, and variant 2 takes input and output names, each with a
    /// pageIndex.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnIOInjectTIFFEXIF1(ulong hview, string FileName, int pageIndex);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern bool TImageEnIOInjectTIFFEXIF2(ulong hview, string InputFileName, string OutputFileName, int pageIndex);
    /// <summary>
    /// Returns a ulong, the same width used throughout for view, bitmap and stream handles, rather
    /// than an int count.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnProcSeparateObjects1(ulong hview, int Quality, bool MergeCommonAreas);
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnProcSeparateObjects2(ulong hview, int Quality, bool MergeCommonAreas, IERGB BackgroundColorBegin, IERGB BackgroundColorEnd);
    /// <summary>
    /// Takes a destination rectangle as position plus size, followed by transparency, resample
    /// filter and operation codes.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapMergeWithAlpha(ulong hview, ulong Bitmap_hview, int DstX, int DstY, int DstWidth, int DstHeight, int Transparency, int ResampleFilter, int Operation);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcCutTransparentBorder(ulong hview);
    /// <summary>
    /// TIEBitmapGetRow returns a raw pointer for a row. TIEBitmapFreeRow takes the same (hview,
    /// Row) pair, so a caller frees by row number rather than by pointer.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern System.IntPtr TIEBitmapGetRow(ulong hview, int Row);
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapFreeRow(ulong hview, int Row);
    /// <summary>
    /// The destination is a device context IntPtr, and both rectangles are given as position plus
    /// size.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapRenderToCanvasWithAlpha(ulong hview, System.IntPtr Dest_hdc, int xDst, int yDst, int dxDst, int dyDst, int xSrc, int ySrc, int dxSrc, int dySrc, int Transparency, int Filter, int RenderOperation);
    /// <summary>
    /// Doset accessor for a bool; TIEBitmapSyncFull takes only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TIEBitmapFull(ulong hview, bool doset, bool value);
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapSyncFull(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapCopyAndConvertFormat(ulong hview, ulong Source_hview);
    /// <summary>
    /// Three channel flags in red, green, blue order follow the other arguments, as in
    /// TImageEnProcContrast3 below.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcIntensity(ulong hview, int LoLimit, int HiLimit, int Change, bool UseAverageRGB, bool DoRed, bool DoGreen, bool DoBlue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcContrast3(ulong hview, int Change, int Midpoint, bool DoRed, bool DoGreen, bool DoBlue);
    /// <summary>
    /// Takes four IERGB values by value. TImageEnProcThreshold2 below uses two int thresholds and
    /// three channel flags instead.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcThreshold(ulong hview, IERGB DownLimit, IERGB UpLimit, IERGB DownVal, IERGB UpVal);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcThreshold2(ulong hview, int LoThreshold, int HiThreshold, bool Red, bool Green, bool Blue);
    /// <summary>
    /// Both cast calls start from a pixel and a tolerance; one sets a colour and the other an
    /// alpha.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcCastColor(ulong hview, int x, int y, IERGB newColor, int tolerance);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcCastAlpha(ulong hview, int x, int y, int newAlpha, int tolerance);
    /// <summary>
    /// Twelve doubles in groups of four, A, B, C, D for red, then green, then blue; all are double,
    /// so a misplaced argument still compiles.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcRadialStretch(ulong hview, double ARed, double BRed, double CRed, double DRed, double AGreen, double BGreen, double CGreen, double DGreen, double ABlue, double BBlue, double CBlue, double DBlue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectCopyObjectToBack(ulong hview, int hobj, bool Antialias);
    /// <summary>
    /// Returns a raw pointer that the garbage collector does not track. IEFreeMem below takes
    /// exactly such a pointer, so the pair has to be matched by the caller.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern System.IntPtr IEGetMem(int size);
    [DllImport("iecore.dll")]
    public static extern void IEFreeMem(System.IntPtr ptr);
    /// <summary>
    /// Takes an int alpha and an IERGB colour.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetSelectionMarkOuterStyle(ulong hview, int alpha, IERGB color);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcMotionBlur(ulong hview, double angle, int radius, int sigma);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcRandom(ulong hview, double mean, double stdDev);
    /// <summary>
    /// The numbered state calls split by target: 1 takes a UTF-16 file name and 2 takes a ulong
    /// stream.
    /// </summary>
    [DllImport("iecore.dll", CharSet=CharSet.Unicode)]
    public static extern void TImageEnViewSaveState1(ulong hview, string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSaveState2(ulong hview, ulong Stream);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnViewLoadState1(ulong hview, string filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLoadState2(ulong hview, ulong Stream);
    /// <summary>
    /// Doset accessor returning an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TIEBitmapOrigin_GetSet(ulong hview, bool doSet, int newValue);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetIndexFromObj(ulong hview, int hobj);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectObjBitmapHandleTransparencyOnSel_GetSet(ulong hview, bool doSet, bool newValue);
    /// <summary>
    /// Ranges are given as begin and end pairs for hue, saturation and value. Two colourize flags
    /// with their IERGB colours follow, and the result is an int.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnProcMatchHSVRange(ulong hview, int HueBegin, int HueEnd, int SatBegin, int SatEnd, int ValBegin, int ValEnd, bool ColorizeMatched, IERGB MatchColor, bool ColorizeNonMatched, IERGB NonMatchColor);
    /// <summary>
    /// Box style and grip style are set in single calls with several int codes and IERGB colours.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLayersBoxStyle(ulong hview, int PenStyle, int PenMode, int PenWidth, IERGB PenColor);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetLayersGripStyle(ulong hview, IERGB GripColor1, IERGB GripColor2, int GripBrushStyle, int GripSize, int Shape);
    /// <summary>
    /// Returns a raw IntPtr for the hash of the given algorithm; CharSet does not change that
    /// pointer result.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern System.IntPtr TIEBitmapGetHash(ulong hview, int algorithm);
    /// <summary>
    /// Kernel crosses as a pointer to its first double, so KernelWidth and KernelHeight are the
    /// only shape information the native side receives, and Factor is a further double.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcConvolve(ulong hview, [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] Kernel, int KernelWidth, int KernelHeight, double Factor);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersResizeAspectRatio(ulong hview, bool doset, int value);
    /// <summary>
    /// The zone is two corners given as ints, with a GrayScale flag.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcFTClearZone(ulong hview, int tx1, int ty1, int tx2, int ty2, bool GrayScale);
    /// <summary>
    /// Same pointer, int size and format shape as TImageEnViewIOLoadFromBuffer, so the buffer has
    /// to stay pinned for the call in the same way.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnIOParamsFromBuffer(ulong hview, System.IntPtr Buffer, int BufferSize, int Format);
    /// <summary>
    /// Layer notify and draw layer callbacks take their own delegate types and need the same
    /// delegate lifetime as every other registration here.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnLayerNotify(ulong hview, OnLayerNotifyCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnDrawLayer(ulong hview, OnDrawLayerCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcUnsharpMask(ulong hview, int Radius, double Amount, double Threshold);
    /// <summary>
    /// RemoveChromaKey1 names the key by a pixel position, RemoveChromaKey2 by an IERGB colour; the
    /// remaining arguments match.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcRemoveChromaKey1(ulong hview, int KeyPixelX, int KeyPixelY, double Tolerance, int Saturation, int FeatherEdges, int HueReduction, bool RemoveNoise);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcRemoveChromaKey2(ulong hview, IERGB KeyColorRGB, double Tolerance, int Saturation, int FeatherEdges, int HueReduction, bool RemoveNoise);
    /// <summary>
    /// The guessed colour comes back through ref IERGB; TImageEnProcGuessChromaKeyColor2 also
    /// returns a tolerance through ref double.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcGuessChromaKeyColor1(ulong hview, ref IERGB Color);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcGuessChromaKeyColor2(ulong hview, ref double Tolerance, ref IERGB Color);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewResetState(ulong hview);
    /// <summary>
    /// Doset accessor for an int. The next declaration is spelled TImageenVectObjBlendOperation,
    /// and that casing is the symbol looked up.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectMaxMovingDistance(ulong hview, bool doset, int newValue);
    [DllImport("iecore.dll")]
    public static extern int TImageenVectObjBlendOperation(ulong hview, int hobj, bool doset, int newValue);
    /// <summary>
    /// Module path, resource type and resource name all cross as UTF-16, with an int format.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern void TImageEnIOLoadFromResource(ulong hview, string ModulePath, string ResourceType, string ResourceName, int Format);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetBiDiMode(ulong hview, int v);
    /// <summary>
    /// Describes the source memory fully: pointer, width, height, pixel format, origin and row
    /// length. The row length is passed apart from the width, so the source rows may be longer than
    /// the pixel data they carry.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapCopyFromMemory(ulong hview, System.IntPtr SrcBuffer, int SrcWidth, int SrcHeight, int SrcPixelFormat, int SrcOrigin, int SrcRowLen);
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapStretchValues(ulong hview);
    /// <summary>
    /// Destination is an int and FileName crosses as UTF-16; the result is an int.
    /// </summary>
    [DllImport("iecore.dll", CharSet=CharSet.Unicode)]
    public static extern int TImageEnIOSeek(ulong hview, int Destination, string FileName);
    /// <summary>
    /// Doset accessor with a 64-bit long value.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern long TImageEnViewGetSetInternalCursor(ulong hview, bool doset, long value);
    /// <summary>
    /// Object layer is a per-object doset int, while anchoring to layers below is a per-view doset
    /// bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectObjLayer(ulong hview, int hobj, bool doset, int newValue);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectObjAnchorToLayers(ulong hview, bool doset, bool newValue);
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectStretchTextRect(ulong hview, int hobj);
    /// <summary>
    /// Horizontal and vertical alignment are separate doset int accessors.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewImageHorizAlignment(ulong hview, bool doset, int value);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewImageVertAlignment(ulong hview, bool doset, int value);
    /// <summary>
    /// Sets three points as six ints in order p1, p2, p3. They are read back one coordinate at a
    /// time by index through TImageEnVectGetObjAnglePointsX and TImageEnVectGetObjAnglePointsY.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnVectSetObjAnglePoints(ulong hview, int hobj, int p1x,int p1y,int p2x,int p2y, int p3x, int p3y);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjAnglePointsX(ulong hview,int hobj, int idx);
    [DllImport("iecore.dll")]
    public static extern int TImageEnVectGetObjAnglePointsY(ulong hview,int hobj, int idx);
    /// <summary>
    /// Copies the region between two corners of the source handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapAssignRect(ulong hview, ulong sourcehview, int x1, int y1, int x2, int y2);
    /// <summary>
    /// Each layer option has its own entry point with (hview, write, val) returning bool, rather
    /// than one call with a prop index as TImageEnViewMouseInteract uses.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AllowMultiSelect(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoSelectMask(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoUndoChangesByUser(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoUndoChangesByCode(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoPromptForImage(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoFixBorders(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoFixRotation(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_DynamicCanvas(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_KeyboardShortcuts(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_DisableTextEditOnDblClick(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_PreventOutOfBounds(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_PropsOnDblClick(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_ResizeOnRotate(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_DragSelection(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_ProtectBackground(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_SwapBackgroundProps(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AutoTextEditing(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_StampMode(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_ShowRichTextToolbar(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_AllowReturnsInRichText(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_ShowRotationGrip(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_CtrlClickToCopy(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_PreventLayerDelete(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_SnapToPos(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_EdgeSmoothing(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayerOptions_PreventDeselection(ulong hview, bool write, bool val);
    /// <summary>
    /// Same write/prop/value shape as TImageEnViewMouseInteract, as a separate entry point for
    /// vector objects.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnVectMouseInteractVt(ulong hview, bool write, int prop, bool value);
    /// <summary>
    /// Grid kind, grid layer and delay timer are int accessors using the write flag.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewDisplayGridKind(ulong hview, bool write, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewDisplayGridLyr(ulong hview, bool write, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewDelayTimer(ulong hview, bool write, int val);
    /// <summary>
    /// The extent and offset values for each axis are read-only calls taking only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewExtentX(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewExtentY(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewOffsetX(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewOffsetY(ulong hview);
    /// <summary>
    /// Write, prop and val select and set one ruler option, returning a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewShowRulers(ulong hview, bool write, int prop, bool val);
    /// <summary>
    /// Returns a ulong, the same width as the handles passed elsewhere; TImageEnViewLayerDefaults
    /// below does the same.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnViewRulerParams(ulong hview);
    /// <summary>
    /// The source is another view handle, followed by three bools in order MergeAlpha,
    /// MaintainAspectRatio, CanStretch, as in TImageEnViewProcPasteFromClipboard.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewApplyBitmapToSelection(ulong hview, ulong SrcHView, bool MergeAlpha, bool MaintainAspectRatio, bool CanStretch);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSelectNonAlpha(ulong hview, int Op);
    /// <summary>
    /// Same write/prop/value shape as the mouse interaction calls.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewSelectionOptions(ulong hview, bool write, int prop, bool value);
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnViewLayerDefaults(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersAlign(ulong hview, int Alignment, int Index);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersCaching(ulong hview, bool write, int val);
    /// <summary>
    /// SaveChanges is the only argument besides the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersCancelEditor(ulong hview, bool SaveChanges);
    /// <summary>
    /// Takes a layer index, a double quality factor and two bool flags.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersConvertToImageLayers(ulong hview, int LayerIdx, double QualityFactor, bool CropAlpha, bool ConvertImages);
    /// <summary>
    /// ScreenX and ScreenY go in with a tolerance and a filter flag, and an int comes back.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersCreateFromEdge(ulong hview, int ScreenX, int ScreenY, int Tolerance, bool MaxFilter);
    /// <summary>
    /// The file name crosses as UTF-16 and an int comes back.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewLayersCreateFromFile(ulong hview, string Filename);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersCropBackground(ulong hview, bool SelectedOnly, int FillAlpha, bool AllowReduce, bool AllowEnlarge);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersCropped(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersDeselectAll(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersFastDrawing(ulong hview, bool write, int val);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersGroup(ulong hview, bool bSelectedOnly);
    /// <summary>
    /// The file name crosses as UTF-16, with an int format and an Append flag; the result is an
    /// int.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern int TImageEnViewLayersImport(ulong hview, string FileName, int FileFormat, bool Append);
    /// <summary>
    /// Merges two layers into a separate destination handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersMergeTo(ulong hview, int Layer1, int Layer2, ulong Destination_hview);
    /// <summary>
    /// Fills a ref IERectangle, a different struct type from the IERect used by the other rectangle
    /// getters.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersRect(ulong hview, bool SelOnly, bool ExcludeLayer0, ref IERectangle retval);
    /// <summary>
    /// Moves by an offset with SelectedOnly and Sizing flags; TImageEnViewLayersRotateAll below
    /// rotates by a double value with its own flags.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersRepositionAll(ulong hview, int MoveX, int MoveY, bool SelectedOnly, bool Sizing);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersRotateAll(ulong hview, double Value, bool bSelectedOnly, bool bFixRotations);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnViewLayersRotationUseFilterOnPreview(ulong hview, bool write, bool val);
    /// <summary>
    /// Whether the background layer counts is passed in as a bool.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewLayersSelCount(ulong hview, bool bCountBackgroundLayer);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersSelectAll(ulong hview, bool bIncludeLocked);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewLayersUngroup(ulong hview, bool bSelectedOnly);
    /// <summary>
    /// Maximum layer height and width come back as ints from handle-only calls.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewMaxLayerHeight(ulong hview);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewMaxLayerWidth(ulong hview);
    /// <summary>
    /// Soft crop and its value are separate int accessors using the write flag.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewSoftCrop(ulong hview, bool write, int val);
    [DllImport("iecore.dll")]
    public static extern int TImageEnViewSoftCropValue(ulong hview, bool write, int val);
    /// <summary>
    /// Returns a ulong, as TImageEnProcPreviewsLog below does.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnProcPreviewFont(ulong hview);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnProcPreviewFontEnabled(ulong hview, bool write, bool val);
    [DllImport("iecore.dll")]
    public static extern ulong TImageEnProcPreviewsLog(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcFeatherAlphaEdges(ulong hview, int iFeatherDepth);
    /// <summary>
    /// The average colour comes back through ref IERGB after an int sample count.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcCalcAverageRGB(ulong hview, int iSampleCount, ref IERGB retval);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcPixelize(ulong hview, double Amount);
    /// <summary>
    /// Twelve arguments after the handle, mixing bools, ints and doubles in a fixed order; the
    /// seven doubles in a row can be swapped among themselves without a compile error.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcPencilSketch(ulong hview, bool GrayScale, int LevelSteps, int MaxTextures, int EdgeBlurAmount, double EdgeAmount, double LineThickness, double DarkeningFactor, double LineAlpha, double LineDensity, double Lightness, bool AntialiasedLines);
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcSymmetricNearestNeighbour(ulong hview, int Radius);
    /// <summary>
    /// The Can calls take the same int Source or Dest codes as the clipboard operations earlier, so
    /// a check can be made with the same code before the operation itself.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TImageEnProcCanCutToClipboard(ulong hview, int Source);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnProcCanCopyToClipboard(ulong hview, int Source);
    [DllImport("iecore.dll")]
    public static extern bool TImageEnProcCanPasteFromClipboard(ulong hview, int Dest, bool InclImagesAsLayers);
    /// <summary>
    /// Caption text comes back as a raw IntPtr per index; TImageEnViewProcRedoCount and
    /// TImageEnViewProcUndoCount give the counts that bound those indices.
    /// </summary>
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnProcRedoCaptions(ulong hview, int index);
    [DllImport("iecore.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr TImageEnProcUndoCaptions(ulong hview, int index);
    /// <summary>
    /// TIEBitmapIsBlank answers with a bool, and TIEBitmapNormalize takes only the handle.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern bool TIEBitmapIsBlank(ulong hview);
    [DllImport("iecore.dll")]
    public static extern void TIEBitmapNormalize(ulong hview);
    /// <summary>
    /// Five int levels in order shadow, midtone, highlight, output shadow, output highlight.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnProcAdjustLevels(ulong hview, int Shadow, int MidTone, int Highlight, int OutShadow, int OutHighlight);
    /// <summary>
    /// Takes a double zoom and an int point.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetZoomSmooth(ulong hview, double Zoom, int ZoomX, int ZoomY);
    /// <summary>
    /// User interaction, image change and layer selection change each take their own delegate type,
    /// and each delegate has to stay referenced by the caller while it is registered.
    /// </summary>
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnUserInteraction(ulong hview, OnUserInteractionCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnImageChange(ulong hview, OnImageChangeCallBack callback);
    [DllImport("iecore.dll")]
    public static extern void TImageEnViewSetOnLayerSelectionChange(ulong hview, OnLayerSelectionChangeCallBack callback);
  }
}
