/*
 * Wraps a handle-based multi-image container in managed classes. IEImageList keeps a ulong handle
 * and forwards most members to a static TImageEnMultiContainer call, passing that handle as the
 * first argument. ImageInfoClass pairs the same handle with an image index, so per-image values
 * are read and written through the container each time rather than stored. Strings come back as
 * pointers, are copied with Marshal.PtrToStringUni and are then handed to IEFreeMem. Streams are
 * wrapped in a TIEXStream for one call and disposed afterwards. A list either creates and owns its
 * handle or borrows one, and only an owning list destroys the handle; the EventArgs classes at the
 * end carry indices, coordinates, a Graphics or an IEImage as public fields.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
namespace RenviTra.IEvolution{
  /// <summary>
  /// Per-image accessor that stores only the container handle and an index. Every property goes to
  /// the container at the moment it is used, and nothing is cached. If images are inserted, moved
  /// or deleted after this object is made, it reports on whatever image then sits at its index.
  /// </summary>
  public class ImageInfoClass
  {
    private ulong hmulti;
    private int idx;
    /// <summary>
    /// Internal, so only this assembly builds it; IEImageList.GetImageInfo passes its own handle
    /// and the caller's index unchanged. No range check is done here or in the properties.
    /// </summary>
    internal ImageInfoClass(ulong hMulti, int Idx)
    {
      hmulti = hMulti;
      idx = Idx;
    }

    /// <summary>
    /// Integer values share one getter and are told apart by the third argument: Width 0, Height 1,
    /// XPosition 2, YPosition 3, Row 4, Col 5, ID 6.
    /// </summary>
    public int Width
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 0);
      }
    }
    public int Height
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 1);
      }
    }
    public int XPosition
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 2);
      }
    }
    public int YPosition
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 3);
      }
    }
    public int Row
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 4);
      }
    }
    public int Col
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 5);
      }
    }
    /// <summary>
    /// ID is the only integer value here with a setter; it writes through the matching set call
    /// using the same selector 6 as the getter.
    /// </summary>
    public int ID
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsInt(hmulti,  idx, 6);
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageParamsInt(hmulti,  idx, 6, value);
      }
    }
    /// <summary>
    /// Tag uses a combined get/set call. Passing false with a placeholder 0 reads the value, and
    /// passing true with the new value writes it.
    /// </summary>
    public int Tag
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMViewImageTag_GetSet(hmulti,  false, idx, 0);
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewImageTag_GetSet(hmulti,  true, idx, value);
      }
    }
    /// <summary>
    /// DelayTime goes through the double-typed get/set pair with selector 7, a separate call from
    /// the integer selectors above.
    /// </summary>
    public double DelayTime
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMultiGetImageParamsDouble(hmulti,  idx, 7);
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageParamsDouble(hmulti,  idx, 7, value);
      }
    }
    /// <summary>
    /// FileName, TopText, BottomText and InfoText all read a string the same way.
    /// </summary>
    public string FileName
    {
      get
      {
        // The container returns a pointer to a null-terminated UTF-16 string. PtrToStringUni
        // copies it into a managed string first, and only then is the pointer passed to IEFreeMem.
        // The returned string therefore stays valid after the release; swapping the two steps
        // would read released memory.
        IntPtr Q;
        Q = TImageEnMultiContainer.TImageEnMultiGetImageParamsStr(hmulti,  idx, 0);
        string o = Marshal.PtrToStringUni(Q);

         TImageEnViewContainer.IEFreeMem(Q);

        return o;
      }

      set
      {
        // The setter hands the managed string straight to the container with the same selector 0
        // that the getter uses.
        TImageEnMultiContainer.TImageEnMultiSetImageParamsStr(hmulti,  idx, 0, value);
      }
    }
    /// <summary>
    /// OriginalWidth and OriginalHeight use their own call, with selectors 0 and 1, and are
    /// separate from Width and Height, which use the params call.
    /// </summary>
    public int OriginalWidth
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMViewImageOriginalWidthHeight(hmulti,  idx, 0);
      }
    }
    public int OriginalHeight
    {
      get
      {
        return TImageEnMultiContainer.TImageEnMViewImageOriginalWidthHeight(hmulti,  idx, 1);
      }
    }
    /// <summary>
    /// TopText, BottomText and InfoText share the caption get/set pair with selectors 0, 1 and 2,
    /// and read through the same copy-then-free sequence as FileName.
    /// </summary>
    public string TopText
    {
      get
      {
        IntPtr Q;
        Q = TImageEnMultiContainer.TImageEnMultiGetImageTextCaption(hmulti,  idx, 0);
        string o = Marshal.PtrToStringUni(Q);

         TImageEnViewContainer.IEFreeMem(Q);

        return o;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageTextCaption(hmulti,  idx, 0, value);
      }
    }
    public string BottomText
    {
      get
      {
        IntPtr Q;
        Q = TImageEnMultiContainer.TImageEnMultiGetImageTextCaption(hmulti,  idx, 1);
        string o = Marshal.PtrToStringUni(Q);

         TImageEnViewContainer.IEFreeMem(Q);

        return o;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageTextCaption(hmulti,  idx, 1, value);
      }
    }
    public string InfoText
    {
      get
      {
        IntPtr Q;
        Q = TImageEnMultiContainer.TImageEnMultiGetImageTextCaption(hmulti,  idx, 2);
        string o = Marshal.PtrToStringUni(Q);

         TImageEnViewContainer.IEFreeMem(Q);

        return o;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageTextCaption(hmulti,  idx, 2, value);
      }
    }
  }

  /// <summary>
  /// Collection of images held in one container handle. Loading, saving, acquisition, printing,
  /// dialogs and image editing are all forwarded to the container. The helper objects for TWAIN,
  /// acquire and print-preview settings are built once per list and share its handle.
  /// </summary>
  public class IEImageList
  {
    /// <summary>
    /// Internal so that other wrappers in the assembly can pass it on; it is set to 0 by CleanUp.
    /// </summary>
    internal ulong hmulti;
    /// <summary>
    /// True only when the public constructor created the handle. CleanUp checks it, so a borrowed
    /// handle is never destroyed by this object.
    /// </summary>
    private bool standalone;
    /// <summary>
    /// Built once in each constructor over the current handle; the TWainParams, AcquireParams and
    /// PrintPreviewParams properties return these same instances on every read.
    /// </summary>
    private TWainParams twainparams;
    private AcquireParams acquireparams;
    private IOPrintPreviewParams printpreviewparams;
    /// <summary>
    /// Empty. Both constructors call it last, after the helper objects exist.
    /// </summary>
    private void SetDefaultValues()
    {
    }
    /// <summary>
    /// Creates a new container, passing IntPtr.Zero, and marks the list as its owner. The acquire
    /// helper wraps the handle that TImageEnMViewGetAcquireParams returns for this container.
    /// </summary>
    public IEImageList()
    {
      hmulti = TImageEnMultiContainer.TImageEnMultiContainerCreate( IntPtr.Zero);
      standalone = true;
      twainparams = new TWainParams(hmulti);
      acquireparams = new AcquireParams(TIEAcquireParams.TImageEnMViewGetAcquireParams(hmulti));
      printpreviewparams = new IOPrintPreviewParams(hmulti);
      SetDefaultValues();
    }
    /// <summary>
    /// Wraps a handle that some other object owns. Since standalone is false, Dispose and the
    /// finalizer leave the container alive.
    /// </summary>
    internal IEImageList(ulong hMulti)
    {
      hmulti = hMulti;
      standalone = false;
      twainparams = new TWainParams(hmulti);
      acquireparams = new AcquireParams(TIEAcquireParams.TImageEnMViewGetAcquireParams(hmulti));
      printpreviewparams = new IOPrintPreviewParams(hmulti);
      SetDefaultValues();
    }
    /// <summary>
    /// Destroys the container only when it is owned and the handle is non-zero, then zeroes the
    /// handle in every case. A second Dispose therefore finds 0 and does not destroy anything
    /// twice.
    /// </summary>
    private void CleanUp()
    {
      if ((standalone) && (hmulti != 0))
      {
        TImageEnMultiContainer.TImageEnMultiContainerDestroy(hmulti);
      }
      hmulti = 0;
    }
    /// <summary>
    /// SuppressFinalize stops the finalizer from running CleanUp again after an explicit Dispose.
    /// </summary>
    public void Dispose()
    {
      CleanUp();
      System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Covers lists that were never disposed; an owned container is destroyed when the object is
    /// collected.
    /// </summary>
    ~IEImageList()
    {
      CleanUp();
    }

    /// <summary>
    /// Passes flag value 1, which is the same call SelectAcquireSource(true, false, false) makes.
    /// </summary>
    public bool SelectTWainSource()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMultiSelectAcquireSource(hmulti, 1);

      return result;
    }
    /// <summary>
    /// Builds a flag sum: Twain adds 1, WIA adds 2, DCIM adds 4. The defaults give 3. Twain false,
    /// WIA true and DCIM true give 6, and all false passes 0.
    /// </summary>
    public bool SelectAcquireSource(bool Twain = true, bool WIA = true, bool DCIM = false)
    {
      bool result;
      int acqf;
      acqf = 0;
      if(Twain)
        acqf = acqf + 1;
      if(WIA)
        acqf = acqf + 2;
      if(DCIM)
        acqf = acqf + 4;

      result = TImageEnMultiContainer.TImageEnMultiSelectAcquireSource(hmulti, acqf);

      return result;
    }
    /// <summary>
    /// AcquireFromTWain and Acquire make the identical call, with appendAtEnd passed through
    /// unchanged.
    /// </summary>
    public bool AcquireFromTWain(bool appendAtEnd = false)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMultiAcquire(hmulti, appendAtEnd);

      return result;
    }
    public bool Acquire(bool appendAtEnd = false)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMultiAcquire(hmulti, appendAtEnd);

      return result;
    }
    public void UpdateImages()
    {

      TImageEnMultiContainer.TImageEnMultiUpdate(hmulti);
    }

    /// <summary>
    /// The enum is sent as an int and cast back on read. A returned int with no named IELanguage
    /// member still casts without error.
    /// </summary>
    public IELanguage Language
    {
      get
      {
        IELanguage result;
          result = (IELanguage)TImageEnMultiContainer.TImageEnMultiGetLanguage(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetLanguage(hmulti, (int)value);
      }
    }
    [Browsable(false)]
    public bool Aborting
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMultiGetAborting(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetAborting(hmulti, value);
      }
    }

    [Browsable(false)]
    public TWainParams TWainParams
    {
      get
      {
        return twainparams;
      }
    }
    [Browsable(false)]
    public AcquireParams AcquireParams
    {
      get
      {
        return acquireparams;
      }

    }

    /// <summary>
    /// Each call builds a new IOParams over the handle the container returns for that index, so two
    /// calls give two separate wrapper objects.
    /// </summary>
    public IOParams GetIOParams(int index)
    {
      ulong H;
      H = TIOParamsVals.TImageEnMViewMIOParams(hmulti, index);
      return new IOParams(H);
    }
    /// <summary>
    /// The IOPages value is sent to the container as its int value.
    /// </summary>
    public bool DoFileFormatsPreviews(int index, IOPages pages)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMultiDoPreviews(hmulti, index, (int)pages);

      return result;
    }
    /// <summary>
    /// Values travel as ints. Because PreviewParamsType members are 1 and 2, a stored 3 casts back
    /// as an unnamed combination.
    /// </summary>
    [Browsable(false)]
    public IEImageList.PreviewParamsType PreviewParams
    {
      get
      {
        IEImageList.PreviewParamsType result;
          result = (PreviewParamsType)TImageEnMultiContainer.TImageEnMultiGetPreviewParams(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetPreviewParams(hmulti, (int)value);
      }
    }
    /// <summary>
    /// Returns a new accessor on every call. The index is stored without any check against
    /// ImageCount.
    /// </summary>
    public ImageInfoClass GetImageInfo(int Index)
    {

      return new ImageInfoClass(hmulti, Index);
    }

    public void InsertImage(int Index)
    {

      TImageEnMultiContainer.TImageEnMultiInsertImage(hmulti, Index);
    }
    public void MoveImage(int Index, int Destination)
    {

      TImageEnMultiContainer.TImageEnMultiMoveImage(hmulti, Index, Destination);
    }
    /// <summary>
    /// Each AppendImage overload returns whatever int the container reports for the append.
    /// </summary>
    public int AppendImage ()
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMultiAppendImage(hmulti);

      return result;
    }
    public int AppendImage (string fileName)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMultiAppendImage2(hmulti, fileName);

      return result;
    }
    public int AppendImage (int width, int height, IEImage.PixelFormat pixelFormat)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMultiAppendImage3(hmulti, width, height, (int)pixelFormat);

      return result;
    }
    /// <summary>
    /// Reads image.hview directly, so a null image throws NullReferenceException before the
    /// container is called.
    /// </summary>
    public int AppendImage (IEImage image)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMViewAppendImage4(hmulti, image.hview);

      return result;
    }

    public void DeleteImage(int Index)
    {
      TImageEnMultiContainer.TImageEnMultiDeleteImage(hmulti, Index);
    }

    [Browsable(false)]
    public int ImageCount
    {
      get
      {
        int result;
        result = TImageEnMultiContainer.TImageEnMultiGetImageCount(hmulti);

        return result;
      }
    }
    /// <summary>
    /// When update is true this calls TImageEnMultiSetImage, the same call the two-argument
    /// overload makes; when false it calls TImageEnMultiSetImageEx instead.
    /// </summary>
    public void SetImage(int index, IEImage image, bool update)
    {

      if(update)
      {
        TImageEnMultiContainer.TImageEnMultiSetImage(hmulti, index, image.hview);
      }
      else
      {
        TImageEnMultiContainer.TImageEnMultiSetImageEx(hmulti, index, image.hview);
      }
    }
    public void SetImage(int index, IEImage image)
    {

      TImageEnMultiContainer.TImageEnMultiSetImage(hmulti, index, image.hview);
    }
    public void SetImage(int index, string fileName)
    {

      TImageEnMultiContainer.TImageEnMultiSetImageFromFile(hmulti, index, fileName);
    }
    /// <summary>
    /// sourceImageIndex is passed with the file name, next to the single-file overload above.
    /// </summary>
    public void SetImage(int index, string fileName, int sourceImageIndex)
    {

      TImageEnMultiContainer.TImageEnMultiSetImageFromFile2(hmulti, index, fileName, sourceImageIndex);
    }
    /// <summary>
    /// Passes the two corner points x1,y1 and x2,y2 of the source image as given, without
    /// reordering or clipping.
    /// </summary>
    public void SetImage(int index, IEImage image, int x1, int y1, int x2, int y2)
    {

      TImageEnMultiContainer.TImageEnMultiSetImageRect(hmulti, index, image.hview, x1, y1, x2, y2);
    }
    /// <summary>
    /// Wraps the caller's Stream in a TIEXStream just for this call and disposes the wrapper right
    /// after the container call.
    /// </summary>
    public void SetImage(int index, Stream stream)
    {

      TIEXStream deliestream;
      deliestream = new TIEXStream(stream);
      TImageEnMultiContainer.TImageEnMViewSetImageFromStream(hmulti, index, deliestream.delphistream);
      deliestream.Dispose();
    }
    public void SetImage(int index, int width, int height, IEImage.PixelFormat pixelFormat)
    {

      TImageEnMultiContainer.TImageEnMViewSetImage(hmulti, index, width, height, (int)pixelFormat);
    }
    public void Clear()
    {

      TImageEnMultiContainer.TImageEnMultiClear(hmulti);
    }

    [Browsable(false)]
    public IEResampleFilter ResampleFilter
    {
      get
      {
        IEResampleFilter result;
          result = (IEResampleFilter)TImageEnMultiContainer.TImageEnMultiGetThumbnailResampleFilter(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetThumbnailResampleFilter(hmulti, (int)value);
      }
    }
    /// <summary>
    /// Forwards size, bit count and image count unchanged; no validation happens on this side.
    /// </summary>
    public void PrepareSpaceFor(int width, int height, int bitCount, int imageCount)
    {

      TImageEnMultiContainer.TImageEnMultiPrepareSpaceFor(hmulti, width, height, bitCount, imageCount);
    }

    [Browsable(false)]
    public bool RemoveCorrupted
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMultiGetRemoveCorrupted(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetRemoveCorrupted(hmulti, value);
      }
    }
    [Browsable(false)]
    public int ImageCacheSize
    {
      get
      {
        int result;
        result = TImageEnMultiContainer.TImageEnMultiGetImageCacheSize(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMultiSetImageCacheSize(hmulti, value);
      }
    }
    /// <summary>
    /// The shorter ExecuteOpenDialog overloads pass empty strings for ExtendedFilters, Title and
    /// Filter. Every overload also copies the returned pointer to a managed string before freeing
    /// it.
    /// </summary>
    public string ExecuteOpenDialog(string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex)
    {
      IntPtr Q;

       // The final false is the multiSelect argument. Only the overload with a multiSelect
       // parameter can turn it on.
       Q = TImageEnMultiContainer.TImageEnMultiExecuteOpenDialog(hmulti, initialDir, initialFileName, alwaysAnimate, filterIndex, "", "", "", false);
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    public string ExecuteOpenDialog(string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex, string ExtendedFilters, string Title,string Filter)
    {
      IntPtr Q;

       Q = TImageEnMultiContainer.TImageEnMultiExecuteOpenDialog(hmulti, initialDir, initialFileName, alwaysAnimate, filterIndex, ExtendedFilters, Title, Filter, false);
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    public string ExecuteOpenDialog(string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex, bool multiSelect)
    {
      IntPtr Q;

       Q = TImageEnMultiContainer.TImageEnMultiExecuteOpenDialog(hmulti, initialDir, initialFileName, alwaysAnimate, filterIndex, "", "", "", multiSelect);
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    /// <summary>
    /// The save dialog overloads follow the open dialog pattern, except that the container call has
    /// no multiSelect argument.
    /// </summary>
    public string ExecuteSaveDialog(string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex)
    {
      IntPtr Q;

       Q = TImageEnMultiContainer.TImageEnMultiExecuteSaveDialog(hmulti, initialDir, initialFileName, alwaysAnimate, filterIndex, "", "", "");
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    public string ExecuteSaveDialog(string initialDir, string initialFileName, bool alwaysAnimate, int filterIndex, string ExtendedFilters, string Title, string Filter)
    {
      IntPtr Q;

       Q = TImageEnMultiContainer.TImageEnMultiExecuteSaveDialog(hmulti, initialDir, initialFileName, alwaysAnimate, filterIndex, ExtendedFilters, Title, Filter);
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    public void CopyTo(int imageIndex, IEImage target)
    {

      TImageEnMultiContainer.TImageEnMultiCopyImageToView(hmulti, imageIndex, target.hview);
    }
    public void LoadImages(string fileName)
    {

      TImageEnMultiContainer.TImageEnMultiLoadFromFile(hmulti, fileName);
    }
    /// <summary>
    /// The pointer and size go through unchanged, so the buffer must stay valid and hold at least
    /// BufferSize bytes for the duration of the call.
    /// </summary>
    public void LoadImages(IntPtr Buffer, int BufferSize, IEFileFormats Format)
    {

      TImageEnMultiContainer.TImageEnMIOLoadFromBuffer(hmulti, Buffer, BufferSize, (int)Format);

    }
    public void SaveImages(string fileName)
    {

      TImageEnMultiContainer.TImageEnMultiSaveToFile(hmulti, fileName);
    }
    /// <summary>
    /// The codec string is passed next to the file name to the AVI-named save call, rather than to
    /// the general save used by SaveImages(string).
    /// </summary>
    public void SaveImages(string fileName, string AVIcodec)
    {

      TImageEnMultiContainer.TImageEnMultiSaveToFileAVI(hmulti, fileName, AVIcodec);
    }
    /// <summary>
    /// Calls the TIFF-named save entry with the saveSelected flag, unlike SaveImages(string), which
    /// calls the general save.
    /// </summary>
    public void SaveImages(string fileName, bool saveSelected)
    {

      TImageEnMultiContainer.TImageEnMViewMIOSaveToFileTIFF(hmulti, fileName, saveSelected);
    }
    /// <summary>
    /// Only TIFF and GIF reach a load call. For any other format the stream is wrapped and disposed
    /// without loading anything.
    /// </summary>
    public void LoadImages(Stream stream, IEFileFormats format)
    {
      TIEXStream deliestream;
      deliestream = new TIEXStream(stream);
      switch(format)
      {
        case IEFileFormats.TIFF :
        {
          TImageEnMultiContainer.TImageEnMViewMIOLoadFromStreamTIFF(hmulti, deliestream.delphistream);
        break;
        }
        case IEFileFormats.GIF :
        {
          TImageEnMultiContainer.TImageEnMViewMIOLoadFromStreamGif(hmulti, deliestream.delphistream);
        break;
        }
      }
      deliestream.Dispose();

    }
    public void LoadImages(string fileName, IEFileFormats format)
    {

      TImageEnMultiContainer.TImageEnMViewMIOLoadFromFileFormat(hmulti, fileName, (int)format);
    }
    /// <summary>
    /// When detectFormat is false this falls back to LoadImages(string), which uses the general
    /// load call.
    /// </summary>
    public void LoadImages(string fileName, bool detectFormat)
    {
      if(detectFormat)
        TImageEnMultiContainer.TImageEnMViewMIOLoadFromFileAuto(hmulti, fileName);
      else
        LoadImages(fileName);
    }
    /// <summary>
    /// Mirrors the stream load: only TIFF and GIF are written, and the wrapper is disposed after
    /// the switch in every case.
    /// </summary>
    public void SaveImages(Stream stream, IEFileFormats format)
    {
      TIEXStream deliestream;
      deliestream = new TIEXStream(stream);
      switch(format)
      {
        case IEFileFormats.TIFF :
        {
          TImageEnMultiContainer.TImageEnMViewMIOSaveToStreamTIFF(hmulti, deliestream.delphistream);
        break;
        }
        case IEFileFormats.GIF :
        {
          TImageEnMultiContainer.TImageEnMViewMIOSaveToStreamGif(hmulti, deliestream.delphistream);
        break;
        }
      }
      deliestream.Dispose();

    }

    public bool AcquireFromWIA()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIOAcquireFromWIA(hmulti);

      return result;
    }

    public  bool SelectWIASource()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIOSelectWIASource(hmulti);


      return result;
    }
    public int ThreadPoolSize
    {
      get
      {
        int result;
        result = TImageEnMultiContainer.TImageEnMViewGetThreadPoolSize(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewSetThreadPoolSize(hmulti, value);
      }
    }


    /// <summary>
    /// TWainAcquireOpen and TWainAcquireClose each forward a single call. Open returns the
    /// container's bool result; close returns nothing.
    /// </summary>
    public  bool TWainAcquireOpen()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIOAcquireOpen(hmulti);

      return result;
    }

    public  void TWainAcquireClose()
    {
      TImageEnMultiContainer.TImageEnMViewMIOAcquireClose(hmulti);
    }

    public  bool AutoAdjustDPI
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewMIOGetAutoAdjustDPI(hmulti);


        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewMIOSetAutoAdjustDPI(hmulti, value);
      }
    }

    public  void DuplicateCompressionInfo()
    {
      TImageEnMultiContainer.TImageEnMViewMIODuplicateCompressionInfo(hmulti);
    }

    public  bool SimplifiedParamsDialogs
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewMIOGetSimplifiedParamsDialogs(hmulti);


        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewMIOSetSimplifiedParamsDialogs(hmulti, value);
      }
    }
    /// <summary>
    /// The shorter FillFromDirectory overloads fill the missing arguments with false, false and an
    /// empty filter mask.
    /// </summary>
    public void FillFromDirectory(string directory)
    {

      TImageEnMultiContainer.TImageEnMViewFillFromDirectory(hmulti, directory, false, false, "");
    }
    public void FillFromDirectory(string directory, bool allowUnknownFormats)
    {

      TImageEnMultiContainer.TImageEnMViewFillFromDirectory(hmulti, directory, allowUnknownFormats, false, "");
    }
    public void FillFromDirectory(string directory, bool allowUnknownFormats, bool detectFileFormat)
    {

      TImageEnMultiContainer.TImageEnMViewFillFromDirectory(hmulti, directory, allowUnknownFormats, detectFileFormat, "");
    }
    public void FillFromDirectory(string directory, bool allowUnknownFormats, bool detectFileFormat, string filterMask)
    {

      TImageEnMultiContainer.TImageEnMViewFillFromDirectory(hmulti, directory, allowUnknownFormats, detectFileFormat, filterMask);
    }
    /// <summary>
    /// The overload without a caption passes an empty caption. The parameterless overload passes an
    /// empty task name, false and an empty caption.
    /// </summary>
    public bool PrintPreviewDialog(string taskName,bool printAnnotations)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIODoPrintPreviewDialog(hmulti, taskName, printAnnotations, "");

      return result;
    }
    public bool PrintPreviewDialog(string taskName,bool printAnnotations,string caption)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIODoPrintPreviewDialog(hmulti, taskName, printAnnotations, caption);

      return result;
    }
    public bool PrintPreviewDialog()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIODoPrintPreviewDialog(hmulti, "", false, "");

      return result;
    }
    public bool SavePreviewDialog(string caption,string heading)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIODoSavePreviewDialog(hmulti, caption, heading);

      return result;
    }
    public bool ResetPrinter
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewMIOGetResetPrinter(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewMIOSetResetPrinter(hmulti, value);
      }
    }
    /// <summary>
    /// Forwards the file name to the media-file load call instead of the general LoadImages path.
    /// </summary>
    public void LoadImagesFromMediaFile(string fileName)
    {

      TImageEnMultiContainer.TImageEnMViewMIOLoadFromMediaFile(hmulti, fileName);
    }

    /// <summary>
    /// append defaults to false; when true, the flag is passed to the on-demand load call
    /// unchanged.
    /// </summary>
    public void GetImagesOnDemand(string fileName, bool append = false)
    {

      TImageEnMultiContainer.TImageEnMViewLoadFromFileOnDemand(hmulti, fileName, append);
    }
    public bool EnableLoadEXIFThumbnails
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewGetEnableLoadEXIFThumbnails(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewSetEnableLoadEXIFThumbnails(hmulti, value);
      }
    }
    public bool EnableAdjustOrientation
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewGetEnableAdjustOrientation(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewSetEnableAdjustOrientation(hmulti, value);
      }
    }
    public IEResampleFilter PrintingFilterOnSubsampling
    {
      get
      {
        IEResampleFilter result;
          result = (IEResampleFilter)TImageEnMultiContainer.TImageEnMViewMIOGetPrintingFilterOnSubsampling(hmulti);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewMIOSetPrintingFilterOnSubsampling(hmulti, (int)value);
      }
    }
    public void LoadFromURL(string URL)
    {

      TImageEnMultiContainer.TImageEnMViewMIOLoadFromURL(hmulti, URL);
    }
    public void ReloadImage(int imageIndex)
    {

      TImageEnMultiContainer.TImageEnMultiReloadImage(hmulti, imageIndex);
    }
    /// <summary>
    /// In the shorter SaveSnapshot overloads saveParams is false. The one-argument form also sets
    /// saveCache to true and compressed to false.
    /// </summary>
    public void SaveSnapshot(string fileName, bool saveCache, bool compressed, bool saveParams)
    {

      TImageEnMultiContainer.TImageEnMViewSaveSnapshot(hmulti, fileName, saveCache, compressed, saveParams);
    }
    public void SaveSnapshot(string fileName, bool saveCache, bool compressed)
    {

      TImageEnMultiContainer.TImageEnMViewSaveSnapshot(hmulti, fileName, saveCache, compressed, false);
    }
    public void SaveSnapshot(string fileName)
    {

      TImageEnMultiContainer.TImageEnMViewSaveSnapshot(hmulti, fileName, true, false, false);
    }
    public bool LoadSnapshot(string fileName)
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewLoadSnapshot(hmulti, fileName);

      return result;
    }
    /// <summary>
    /// Writes the image at index to fileName through the container; no index check is made here.
    /// </summary>
    public void GetImageToFile(int index, string fileName)
    {

      TImageEnMultiContainer.TImageEnMViewGetImageToFile(hmulti, index, fileName);
    }
    /// <summary>
    /// The one-argument LoadFromFiles overload passes false for both autoDetect and loadWhenViewed.
    /// </summary>
    public void LoadFromFiles(string fileName, bool autoDetect, bool loadWhenViewed)
    {

      TImageEnMultiContainer.TImageEnMIOLoadFromFiles(hmulti, fileName, autoDetect, loadWhenViewed);
    }
    public void LoadFromFiles(string fileName)
    {

      TImageEnMultiContainer.TImageEnMIOLoadFromFiles(hmulti, fileName, false, false);
    }

    /// <summary>
    /// The three enums are cast to int, and the margins, size, gamma and other values are passed
    /// through as given.
    /// </summary>
    public void PrintImage(int imageIndex, double marginLeft, double marginTop, double marginRight, double marginBottom, IEImage.PrintVerticalPos verticalPos, IEImage.PrintHorizontalPos horizontalPos, IEImage.PrintSize size, double specWidth, double specHeight, double gammaCorrection)
    {

      TImageEnMultiContainer.TImageEnMIOPrintImage(hmulti, imageIndex, marginLeft, marginTop, marginRight, marginBottom, (int)verticalPos, (int)horizontalPos, (int)size, specWidth, specHeight, gammaCorrection);
    }
    public void PrintImageAt(int imageIndex, double x, double y, double width, double height, double gammaCorrection)
    {

      TImageEnMultiContainer.TImageEnMIOPrintImagePos(hmulti, imageIndex, x, y, width, height, gammaCorrection);
    }

    public bool PrinterSetup()
    {
      bool result;

      result = TImageEnMultiContainer.TImageEnMViewMIOPrinterSetup(hmulti);

      return result;
    }
    public void PrintImages(int columns, int rows, double horizSpace, double vertSpace, bool printSelected, double marginLeft, double marginTop, double marginRight, double marginBottom, bool drawBox, bool drawText, bool drawShadow)
    {

      TImageEnMultiContainer.TImageEnMViewMIOPrintImages(hmulti, columns, rows, horizSpace, vertSpace, printSelected, marginLeft, marginTop, marginRight, marginBottom, drawBox, drawText, drawShadow);
    }
    /// <summary>
    /// Short form: 0.5 for both gaps, all images rather than only the selected ones, zero margins,
    /// box and text drawn, and no shadow.
    /// </summary>
    public void PrintImages(int columns, int rows)
    {

      TImageEnMultiContainer.TImageEnMViewMIOPrintImages(hmulti, columns, rows, 0.5, 0.5, false, 0, 0 ,0 ,0 ,true, true, false);
    }
    public void MoveSelectedImagesTo(int beforeImage)
    {

      TImageEnMultiContainer.TImageEnMViewMoveSelectedImagesTo(hmulti, beforeImage);
    }
    /// <summary>
    /// Uses the combined get/set call: false with a placeholder false reads the value, and true
    /// with value writes it.
    /// </summary>
    [Obsolete("This property is deprecated")]
    public bool LoadIconOnUnknownFormat
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewGetSetLoadIconOnUnknownFormat(hmulti, false, false);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewGetSetLoadIconOnUnknownFormat(hmulti, true, value);
      }
    }
    /// <summary>
    /// Returns the container's int result; the tolerance and both flags go through unchanged.
    /// </summary>
    public int RemoveBlankPages(double tolerance, bool complete, bool leftToRight)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMultiRemoveBlankPages(hmulti, tolerance, complete, leftToRight);

      return result;
    }
    /// <summary>
    /// AllowMalformedPages and ImageCacheUseDisk follow the same pattern: false with a placeholder
    /// reads, and true with the value writes.
    /// </summary>
    public bool AllowMalformedPages
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewAllowMalformedPages(hmulti, false, false);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewAllowMalformedPages(hmulti, true, value);
      }
    }
    public bool ImageCacheUseDisk
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnMViewImageCacheUseDisk(hmulti, false, false);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewImageCacheUseDisk(hmulti, true, value);
      }
    }
    /// <summary>
    /// Both images are read through hview, so neither may be null. framesCount is forwarded without
    /// any check.
    /// </summary>
    public void CreateMorphingSequence(IEImage source, IEImage target, int framesCount)
    {

      TImageEnMultiContainer.TImageEnMViewCreateMorphingSequence(hmulti, source.hview, target.hview, framesCount);
    }

    public IOPrintPreviewParams PrintPreviewParams
    {
      get
      {
        return printpreviewparams;
      }

    }
    /// <summary>
    /// The overload without maxCount passes 0 in its place.
    /// </summary>
    public int AppendSplit(IEImage sourceGrid, int cellWidth, int cellHeight, int maxCount)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMViewAppendSplit(hmulti, sourceGrid.hview, cellWidth, cellHeight, maxCount);

      return result;
    }
    public int AppendSplit(IEImage sourceGrid, int cellWidth, int cellHeight)
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMViewAppendSplit(hmulti, sourceGrid.hview, cellWidth, cellHeight, 0);

      return result;
    }
    /// <summary>
    /// LockUpdate, UnLockUpdate and LockUpdateCount share one container call and differ only in the
    /// second argument: 0, 1 and 2.
    /// </summary>
    public void LockUpdate()
    {

      TImageEnMultiContainer.TImageEnMViewLockUpdate(hmulti, 0);
    }
    /// <summary>
    /// Returns the int the shared call reports for operation 1.
    /// </summary>
    public int UnLockUpdate()
    {
      int result;

      result = TImageEnMultiContainer.TImageEnMViewLockUpdate(hmulti, 1);


      return result;
    }

    public int LockUpdateCount
    {
      get
      {
        int result;
        result = TImageEnMultiContainer.TImageEnMViewLockUpdate(hmulti, 2);

        return result;
      }
    }

    /// <summary>
    /// Fetches the bitmap handle for index and attaches it to a fresh IEImage with
    /// TImageEnViewSetExternalBitmap2, so the returned image views the container's bitmap instead
    /// of holding a separate one. Hand it back through ReleaseImage with the same index.
    /// </summary>
    public IEImage GetImage(int index)
    {
      ulong deliebitmap;

      deliebitmap = TImageEnMultiContainer.TImageEnMViewGetTIEBitmap(hmulti, index);
      IEImage bitmaphview = new IEImage();
      TImageEnViewContainer.TImageEnViewSetExternalBitmap2(bitmaphview.hview, deliebitmap);

      return bitmaphview;
    }

    /// <summary>
    /// Disposes the IEImage before releasing the bitmap it was attached to, and saveChanges tells
    /// the container whether to keep the edits. The caller's image can no longer be used after this
    /// call.
    /// </summary>
    public void ReleaseImage(IEImage image, int index, bool saveChanges=true)
    {
      image.Dispose();
      TImageEnMultiContainer.TImageEnMViewReleaseBitmap(hmulti, index, saveChanges);
    }
    /// <summary>
    /// Copies the returned UTF-16 string before freeing the pointer, as the other string getters
    /// do.
    /// </summary>
    public string ImageHash(int index)
    {
      IntPtr Q;

       Q = TImageEnMultiContainer.TImageEnMViewImageHash(hmulti, index);
      string o = Marshal.PtrToStringUni(Q);

       TImageEnViewContainer.IEFreeMem(Q);

      return o;
    }
    /// <summary>
    /// Reads with false and a placeholder false, and writes with true and the value, through the
    /// call named LoadOnlyByFileExt.
    /// </summary>
    public bool LoadOnlyByFileEx
    {
      get
      {
        bool result;
        result = TImageEnMultiContainer.TImageEnViewLoadOnlyByFileExt(hmulti, false, false);


        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnViewLoadOnlyByFileExt(hmulti, true, value);
      }
    }
    /// <summary>
    /// Integer form of the same get/set pattern, where 0 is only a placeholder on reads.
    /// </summary>
    public int MaintainInvisibleImages
    {
      get
      {
        int result;
        result = TImageEnMultiContainer.TImageEnMViewGetSetMaintainInvisibleImages(hmulti, false, 0);

        return result;
      }

      set
      {
        TImageEnMultiContainer.TImageEnMViewGetSetMaintainInvisibleImages(hmulti, true, value);
      }
    }


    /// <summary>
    /// The values are distinct bits; PreviewParams sends the chosen value to the container as an
    /// int.
    /// </summary>
    public enum PreviewParamsType
    {
      DefaultLockPreview = 1,
      ShowApplyButton = 2
    }
  }
   /// <summary>
   /// Holds the index of the image the event refers to.
   /// </summary>
   public class IESelectImageEventArgs : EventArgs
   {

    public int Index;
    public IESelectImageEventArgs(int index)
     {
      Index = index;
     }

  }

   /// <summary>
   /// Carries the image index, a Left/Top position, two corners X1,Y1 and X2,Y2, and the Graphics
   /// to draw on, all as public fields.
   /// </summary>
   public class IEDrawImageEventArgs : EventArgs
   {

    public int Index;

    public int Left;
    public int Top;

    public int X1;
    public int Y1;
    public int X2;
    public int Y2;

    public Graphics G;

    public IEDrawImageEventArgs(int index, int left, int top, int x1, int y1, int x2, int y2, Graphics g)
    {
      Index = index;
      Left = left;
      Top = top;
      X1 = x1;
      Y1 = y1;
      X2 = x2;
      Y2 = y2;
      G = g;
    }

  }

   /// <summary>
   /// Pairs a requested ID with an IEImage. Both fields are public and writable, so a handler can
   /// replace Image.
   /// </summary>
   public class IEImageIDRequestEventArgs : EventArgs
   {
    public int ID;
    public IEImage Image;
    public IEImageIDRequestEventArgs(int id, IEImage image)
     {
      ID = id;
      Image = image;
     }
  }

   /// <summary>
   /// Holds a position x,y together with an idx. All three fields are public and writable.
   /// </summary>
   public class IEImageAtPosQueryEventArgs : EventArgs
   {
    public int idx;
    public int x, y;

    public IEImageAtPosQueryEventArgs(int idx_, int x_, int y_)
     {
      idx = idx_;
      x = x_;
      y = y_;
     }
  }

   /// <summary>
   /// Reports which kind of view change happened, using the nested enum.
   /// </summary>
   public class IEViewChangeEventArgs : EventArgs
   {
    public ViewChanged Changed;
    public IEViewChangeEventArgs(ViewChanged changed)
     {
      Changed = changed;
     }

     public enum ViewChanged{
      Scroll,

      Zoom
     }


  }

   /// <summary>
   /// Holds the index related to an acquired bitmap.
   /// </summary>
   public class IEAfterAcquireBitmapEventArgs : EventArgs
   {
    public int Index;
    public IEAfterAcquireBitmapEventArgs(int index)
     {
      Index = index;
     }

  }

}
