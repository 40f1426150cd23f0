/*
 * Binds a native TIFF handler in iecore.dll that holds pages of tags, identified by the 64-bit
 * handle from TIETIFFHandlerCreate and passed to TIETIFFHandlerDestroy when done. Data enters
 * through ReadFile or ReadStream, is queried and changed by page index and tag index or code, and
 * leaves through WriteFile or WriteStream. Tag indexes are positions within a page, so FindTag
 * turns a code into an index that the Get, Delete and Change calls then take. Streams, images and
 * other handlers are passed as plain 64-bit handles, and file names and strings cross as UTF-16.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TImageEnTIFFHandler
    {
        /// <summary>
        /// The returned handle is the first argument of every other declaration in this class.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerCreate")]    
        public static extern ulong TIETIFFHandlerCreate();
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerDestroy")]    
        public static extern void TIETIFFHandlerDestroy(ulong tiffhan);
        /// <summary>
        /// filename is marshalled as a null-terminated UTF-16 copy; success or failure comes back
        /// only through the BOOL result.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerReadFile")]    
        public static extern bool TIETIFFHandlerReadFile(ulong tiffhan,  String filename);
        /// <summary>
        /// stream is a native handle, not a managed Stream object, so a .NET stream cannot be
        /// passed here.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerReadStream")]    
        public static extern bool TIETIFFHandlerReadStream(ulong tiffhan,  ulong stream);
        /// <summary>
        /// The write calls return void, so no result reaches managed code; page is forwarded
        /// unchanged.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerWriteFile")]    
        public static extern void TIETIFFHandlerWriteFile(ulong tiffhan,  String filename,  int page);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerWriteStream")]    
        public static extern void TIETIFFHandlerWriteStream(ulong tiffhan,  ulong stream,  int page);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerFreeData")]    
        public static extern void TIETIFFHandlerFreeData(ulong tiffhan);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetTagsCount")]    
        public static extern int TIETIFFHandlerGetTagsCount(ulong tiffhan,  int pageIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetPagesCount")]    
        public static extern int TIETIFFHandlerGetPagesCount(ulong tiffhan);
        /// <summary>
        /// Takes a tag index within the page, not a tag code; for example, index 0 is the first tag
        /// and GetTagsCount gives the upper bound.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetTagCode")]    
        public static extern int TIETIFFHandlerGetTagCode(ulong tiffhan,  int pageIndex,  int tagIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetTagType")]    
        public static extern int TIETIFFHandlerGetTagType(ulong tiffhan,  int pageIndex,  int tagIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetTagLength")]    
        public static extern int TIETIFFHandlerGetTagLength(ulong tiffhan,  int pageIndex,  int tagIndex);
        /// <summary>
        /// The inverse of GetTagCode: given a code, it returns an int that the index-based calls
        /// here take.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerFindTag")]    
        public static extern int TIETIFFHandlerFindTag(ulong tiffhan,  int pageIndex,  int tagCode);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerDeleteTag")]    
        public static extern void TIETIFFHandlerDeleteTag(ulong tiffhan,  int pageIndex,  int tagIndex);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerGetTagDescription")]    
        public static extern IntPtr TIETIFFHandlerGetTagDescription(ulong tiffhan,  int pageIndex,  int tagIndex);
        /// <summary>
        /// arrayIndex selects one element of a multi-valued tag; GetFloat follows the same pattern
        /// with a double result.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetInteger")]    
        public static extern int TIETIFFHandlerGetInteger(ulong tiffhan,  int pageindex,  int tagIndex,  int arrayIndex);
        /// <summary>
        /// Like GetTagDescription, it returns an IntPtr that the caller reads, for example with
        /// Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerGetString")]    
        public static extern IntPtr TIETIFFHandlerGetString(ulong tiffhan,  int pageIndex,  int tagIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetFloat")]    
        public static extern double TIETIFFHandlerGetFloat(ulong tiffhan,  int pageIndex,  int tagIndex,  int arrayIndex);
        /// <summary>
        /// The setters take a tag code and a tag type rather than an index, so they address a tag
        /// that may not exist yet; v is forwarded unchanged.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerSetInteger")]    
        public static extern void TIETIFFHandlerSetInteger(ulong tiffhan,  int pageIndex,  int tagCode,  int tagType,  int v);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerSetString")]    
        public static extern void TIETIFFHandlerSetString(ulong tiffhan,  int pageIndex,  int tagCode,  int tagType,  String v);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerSetFloat")]    
        public static extern void TIETIFFHandlerSetFloat(ulong tiffhan,  int pageIndex,  int tagCode,  int tagType,  double v);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerDeletePage")]    
        public static extern void TIETIFFHandlerDeletePage(ulong tiffhan,  int pageIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerInsertTIFFStream")]    
        public static extern bool TIETIFFHandlerInsertTIFFStream(ulong tiffhan,  ulong Stream,  int pageIndex);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerInsertTIFFFile")]    
        public static extern bool TIETIFFHandlerInsertTIFFFile(ulong tiffhan,  String FileName,  int pageIndex);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerInsertPageAsFile")]    
        public static extern bool TIETIFFHandlerInsertPageAsFile(ulong tiffhan,  String FileName,  int pageIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerInsertPageAsStream")]    
        public static extern bool TIETIFFHandlerInsertPageAsStream(ulong tiffhan,  ulong Stream,  int pageIndex);
        /// <summary>
        /// hview is a native handle for an image source, passed as a plain 64-bit number like the
        /// stream handles.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerInsertPageAsImage")]    
        public static extern bool TIETIFFHandlerInsertPageAsImage(ulong tiffhan,  ulong hview,  int pageIndex);
        /// <summary>
        /// Separate from GetTagLength; both take the same page and tag index.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerGetTagLengthInBytes")]    
        public static extern int TIETIFFHandlerGetTagLengthInBytes(ulong tiffhan,  int pageIndex,  int tagIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerChangeTagCode")]    
        public static extern void TIETIFFHandlerChangeTagCode(ulong tiffhan,  int pageIndex,  int tagIndex,  int newCode);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETIFFHandlerSaveTagToFile")]    
        public static extern void TIETIFFHandlerSaveTagToFile(ulong tiffhan,  int pageIndex,  int tagIndex,  String fileName);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerMovePage")]    
        public static extern void TIETIFFHandlerMovePage(ulong tiffhan,  int CurIndex,  int NewIndex);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerExchangePage")]    
        public static extern void TIETIFFHandlerExchangePage(ulong tiffhan,  int Index1,  int Index2);
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerLittleEndian")]    
        public static extern bool TIETIFFHandlerLittleEndian(ulong tiffhan);
        /// <summary>
        /// Combines read and write in one export: doset and value are forwarded and the int result
        /// returned.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerVersion")]    
        public static extern int TIETIFFHandlerVersion(ulong tiffhan,  bool doset,  int value);
        /// <summary>
        /// The two InsertPage overloads are separate exports because P/Invoke needs a distinct
        /// entry point name for each native signature.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerInsertPage1")]    
        public static extern int TIETIFFHandlerInsertPage1(ulong tiffhan,  int pageIndex);
        /// <summary>
        /// sourceHandler is another handle from TIETIFFHandlerCreate, and sourcePage is a page
        /// index within it.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerInsertPage2")]    
        public static extern int TIETIFFHandlerInsertPage2(ulong tiffhan,  int pageIndex,  ulong sourceHandler,  int sourcePage);
        /// <summary>
        /// source is a second handler handle; the source page and tag index and the destination
        /// page are forwarded as given.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETIFFHandlerCopyTag")]    
        public static extern void TIETIFFHandlerCopyTag(ulong tiffhan,  int srcPageIndex,  int srcTagIndex,  ulong source,  int dstPageIndex);
        };
    }
