/*
 * Wraps a native string list in iecore.dll: TStringListCreate returns a 64-bit handle, the other
 * calls read or change its items by index, and TStringListDestroy is Create's counterpart. Strings
 * going in are marshalled as UTF-16, while items read back arrive as raw pointers that the caller
 * converts.
 */
using System;
using System.Runtime.InteropServices;


namespace RenviTra.IEvolution
{
    internal class TStringList
    {
        [DllImport("iecore.dll", EntryPoint = "TStringListCreate")]    
        public static extern ulong TStringListCreate();
        [DllImport("iecore.dll", EntryPoint = "TStringListDestroy")]    
        public static extern void TStringListDestroy(ulong handle);
        [DllImport("iecore.dll", EntryPoint = "TStringListCount")]    
        public static extern int TStringListCount(ulong handle);
        /// <summary>
        /// One export both reads and writes an item: write, index and val are forwarded together,
        /// so val is marshalled on every call, and a null val is sent as a null pointer. The IntPtr
        /// result is left to the caller to convert.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TStringListGetSet")]    
        public static extern IntPtr TStringListGetSet(ulong handle,  bool write,  int index,  string val);
        [DllImport("iecore.dll", EntryPoint = "TStringListClear")]    
        public static extern void TStringListClear(ulong handle);
        /// <summary>
        /// Returns the int index reported by the native side for the added string.
        /// </summary>
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TStringListAdd")]    
        public static extern int TStringListAdd(ulong handle,  string s);
        [DllImport("iecore.dll", EntryPoint = "TStringListDelete")]    
        public static extern void TStringListDelete(ulong handle,  int Index);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TStringListIndexOf")]    
        public static extern int TStringListIndexOf(ulong handle, string s);
        [DllImport("iecore.dll", CharSet = CharSet.Unicode, EntryPoint = "TStringListInsert")]    
        public static extern void TStringListInsert(ulong handle, int Index, string s);
        /// <summary>
        /// Sorted and CaseSensitive use the same write/val pattern as GetSet, forwarding both flags
        /// and returning the native BOOL.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TStringListSorted")]    
        public static extern bool TStringListSorted(ulong handle,  bool write, bool val);
        [DllImport("iecore.dll", EntryPoint = "TStringListCaseSensitive")]    
        public static extern bool TStringListCaseSensitive(ulong handle, bool write, bool val);
        };
        }
