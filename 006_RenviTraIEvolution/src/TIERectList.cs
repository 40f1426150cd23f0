/*
 * Reads a native rectangle list by handle: a count, an item copied into a caller-supplied IERect
 * by index, and a free call.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIERectList
    {
        [DllImport("iecore.dll", EntryPoint = "RectList_GetCount")]    
        public static extern int RectList_GetCount(ulong hobject);
        /// <summary>
        /// [In][Out] with ref copies the caller's IERect to native code and copies it back after
        /// the call.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "RectList_GetItem")]    
        public static extern void RectList_GetItem(ulong hobject,  int itemIndex,  [In][Out] ref IERect result);
        [DllImport("iecore.dll", EntryPoint = "RectList_Free")]    
        public static extern void RectList_Free(ulong hobject);
        };
    }
