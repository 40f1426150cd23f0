/*
 * Reads tag data from a native tags handler identified by a 64-bit handle, which no declaration
 * here creates or frees. Tags are addressed by integer code, with indexed variants for
 * multi-valued tags, and results come back as ints, doubles, raw pointers or a byte buffer filled
 * in place.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIETagsHandler
    {
        /// <summary>
        /// The pointer and length are separate calls; a caller copying the data, for example with
        /// Marshal.Copy, pairs this pointer with TIETagsHandlerGetDataLength.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetDataPointer")]    
        public static extern IntPtr TIETagsHandlerGetDataPointer(ulong htagsHandler);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetDataLength")]    
        public static extern int TIETagsHandlerGetDataLength(ulong htagsHandler);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerUpdate")]    
        public static extern void TIETagsHandlerUpdate(ulong htagsHandler);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerTagExists")]    
        public static extern bool TIETagsHandlerTagExists(ulong htagsHandler,  int Tag);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerTagLength")]    
        public static extern int TIETagsHandlerTagLength(ulong htagsHandler,  int Tag);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetInteger")]    
        public static extern int TIETagsHandlerGetInteger(ulong htagsHandler,  int Tag);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetIntegerIndexed")]    
        public static extern int TIETagsHandlerGetIntegerIndexed(ulong htagsHandler,  int Tag,  int index);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetRational")]    
        public static extern double TIETagsHandlerGetRational(ulong htagsHandler,  int Tag);
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetRationalIndexed")]    
        public static extern double TIETagsHandlerGetRationalIndexed(ulong htagsHandler,  int Tag,  int index);
        /// <summary>
        /// Returns an IntPtr with no length; TIETagsHandlerTagLength reports the size for the same
        /// tag.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetRawTagData")]    
        public static extern IntPtr TIETagsHandlerGetRawTagData(ulong htagsHandler,  int Tag);
        /// <summary>
        /// CharSet.Unicode has no effect on an IntPtr return, so the caller picks how to read the
        /// pointed-to text.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIETagsHandlerGetString")]    
        public static extern IntPtr TIETagsHandlerGetString(ulong htagsHandler,  int Tag);
        /// <summary>
        /// The byte array is passed as a pointer to its first element with no length argument, and
        /// [In][Out] makes native writes visible in the managed array after the call.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIETagsHandlerGetMiniString")]    
        public static extern void TIETagsHandlerGetMiniString(ulong htagsHandler,  int Tag,  [In] [Out] [MarshalAs(UnmanagedType.LPArray)] byte[] outstr);
        };
    }
