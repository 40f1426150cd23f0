/*
 * Exposes a native key-value dictionary from iecore.dll: TIEDictionaryCreate returns a 64-bit
 * handle, the insert, get, erase and query functions act on it, and TIEDictionaryDestroy is
 * Create's counterpart. Every declaration that takes a string sets CharSet.Unicode, so keys and
 * string values cross as UTF-16. Nested dictionaries move in and out as further handles, and text
 * results come back as raw pointers that the caller must turn into managed strings.
 */
using System;
using System.Runtime.InteropServices;


namespace RenviTra.IEvolution
{
    internal class TIEDictionary
    {
        /// <summary>
        /// caseSensitive is passed only here; no other declaration in this class takes it.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIEDictionaryCreate")]    
        public static extern ulong TIEDictionaryCreate(bool caseSensitive);
        [DllImport("iecore.dll", EntryPoint = "TIEDictionaryDestroy")]    
        public static extern void TIEDictionaryDestroy(ulong handle);
        [DllImport("iecore.dll", EntryPoint = "TIEDictionaryClear")]    
        public static extern void TIEDictionaryClear(ulong handle);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryInsertDouble")]    
        public static extern void TIEDictionaryInsertDouble(ulong handle,  string key,  double value);
        [DllImport("iecore.dll", EntryPoint = "TIEDictionaryCount")]    
        public static extern int TIEDictionaryCount(ulong handle);
        /// <summary>
        /// Returns an IntPtr rather than a string, so the marshaller neither converts nor frees the
        /// buffer; the caller reads it, for example with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryDump")]    
        public static extern IntPtr TIEDictionaryDump(ulong handle,  int dumpType);
        /// <summary>
        /// The result is a BOOL; freeValue is forwarded as given.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryErase")]    
        public static extern bool TIEDictionaryErase(ulong handle,  string key,  bool freeValue);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryHasKey")]    
        public static extern bool TIEDictionaryHasKey(ulong handle,  string key,  bool recursive);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryGetBoolean")]    
        public static extern bool TIEDictionaryGetBoolean(ulong handle,  string key,  bool recursive);
        /// <summary>
        /// Returns a handle of the same 64-bit kind as TIEDictionaryCreate, so it can be passed to
        /// any function in this class.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryGetDictionary")]    
        public static extern ulong TIEDictionaryGetDictionary(ulong handle,  string key,  bool recursive);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryGetDouble")]    
        public static extern double TIEDictionaryGetDouble(ulong handle,  string key,  bool recursive);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryGetInteger")]    
        public static extern int TIEDictionaryGetInteger(ulong handle,  string key,  bool recursive);
        /// <summary>
        /// Like the dump, the string comes back as an IntPtr that the caller must convert.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryGetString")]    
        public static extern IntPtr TIEDictionaryGetString(ulong handle,  string key,  bool recursive);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryInsertString")]    
        public static extern void TIEDictionaryInsertString(ulong handle,  string key,  string value);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryInsertInteger")]    
        public static extern void TIEDictionaryInsertInteger(ulong handle,  string key,  int value);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryInsertBoolean")]    
        public static extern void TIEDictionaryInsertBoolean(ulong handle,  string key,  bool value);
        /// <summary>
        /// value is a dictionary handle passed as a plain 64-bit number.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryInsertDictionary")]    
        public static extern void TIEDictionaryInsertDictionary(ulong handle,  string key,  ulong value);
        [DllImport("iecore.dll", EntryPoint = "TIEDictionaryIsEmpty")]    
        public static extern bool TIEDictionaryIsEmpty(ulong handle);
        /// <summary>
        /// text is marshalled as a null-terminated UTF-16 copy that lives only for the call; the
        /// bool result is the only thing returned to managed code.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TIEDictionaryParse")]    
        public static extern bool TIEDictionaryParse(ulong handle,  string text);
    }
}
