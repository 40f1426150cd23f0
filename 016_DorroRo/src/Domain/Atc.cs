/*
 * Wraps a native ATC classification record, reading its code, name, id and parent id through the
 * native library on each property read, and adds a list type over a native collection of them.
 * ParentId comes back as a plain integer, not as a wrapped Atc. The pointer is released in Dispose
 * or, if it is still nonzero, in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    //===========  Atc ================
    public class Atc : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr Atc_getCode(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int Atc_getId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Atc_getName(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int Atc_getParentId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void Atc_release(IntPtr list);

        internal Atc(IntPtr pointer) : base(pointer) {}
        ~Atc() { if (_pointer != IntPtr.Zero) { Atc_release(_pointer); } }
        public void Dispose() { Atc_release(_pointer); _pointer = IntPtr.Zero; }
        /// <summary>
        /// Each read calls the native library again, because the wrapper caches no values.
        /// </summary>
        public string Code { get { IntPtr result = Atc_getCode(_pointer); return Marshal.PtrToStringAnsi(result); } }
        public int Id { get { return Atc_getId(_pointer); } }
        public string Name { get { IntPtr result = Atc_getName(_pointer); return Marshal.PtrToStringAnsi(result); } }
        public int ParentId { get { return Atc_getParentId(_pointer); } }
    }

    //===========  AtcList ================
    public class AtcList : AbstractDalverexList<Atc>
    {
        internal AtcList(IntPtr pointer) : base(pointer, AtcList_getItem, AtcList_getCount, AtcList_release) { }
        [DllImport("dorroro.dll")] internal static extern IntPtr AtcList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int AtcList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void AtcList_release(IntPtr list);
        /// <summary>
        /// Wraps an item pointer in a new Atc, which releases that pointer through Dispose or its
        /// finalizer.
        /// </summary>
        internal override Atc GetInstance(IntPtr value) { return new Atc(value); }
    }
}
