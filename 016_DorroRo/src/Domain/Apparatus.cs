/*
 * Wraps a native apparatus record, reading its integer id and ANSI name through the native library
 * on each property access, and adds a list type over a native collection of them. The pointer
 * passed in at construction is released by Dispose or, if it is still nonzero, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    //===========  Apparatus ================
    public class Apparatus : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern int Apparatus_getId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Apparatus_getName(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void Apparatus_release(IntPtr list);

        internal Apparatus(IntPtr pointer) : base(pointer) {}
        ~Apparatus() { if (_pointer != IntPtr.Zero) { Apparatus_release(_pointer); } }
        public void Dispose() { Apparatus_release(_pointer); _pointer = IntPtr.Zero; }
        public int Id { get { return Apparatus_getId(_pointer); } }
        /// <summary>
        /// The native ANSI text is copied into a new managed string on every read.
        /// </summary>
        public string Name { get { IntPtr result = Apparatus_getName(_pointer); return Marshal.PtrToStringAnsi(result); } }
    }

    //===========  ApparatusList ================
    public class ApparatusList : AbstractDalverexList<Apparatus>
    {
        /// <summary>
        /// The base list receives this type's native item, count and release functions, and
        /// GetInstance below wraps each item pointer.
        /// </summary>
        internal ApparatusList(IntPtr pointer) : base(pointer, ApparatusList_getItem, ApparatusList_getCount, ApparatusList_release) { }
        [DllImport("dorroro.dll")] internal static extern IntPtr ApparatusList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ApparatusList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ApparatusList_release(IntPtr list);
        internal override Apparatus GetInstance(IntPtr value) { return new Apparatus(value); }
    }
}
