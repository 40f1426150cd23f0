/*
 * Wraps a native ASMR record whose comment, date, degree, id and URL are fetched from the native
 * library on every property read, and adds a list type over a native collection of them. Dates
 * arrive as a count of seconds and are turned into a UTC DateTime. The wrapped pointer is released
 * by Dispose or, if it is still nonzero, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    //===========  Asmr ================
    public class Asmr : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr Asmr_getComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern long Asmr_getDate(IntPtr instance);
        /// <summary>
        /// The native return value is marshalled directly into the AsmrDegree enum by its
        /// underlying value.
        /// </summary>
        [DllImport("dorroro.dll")] internal static extern AsmrDegree Asmr_getDegree(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int Asmr_getId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Asmr_getUrl(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void Asmr_release(IntPtr list);

        internal Asmr(IntPtr pointer) : base(pointer) {}
        ~Asmr() { if (_pointer != IntPtr.Zero) { Asmr_release(_pointer); } }
        public void Dispose() { Asmr_release(_pointer); _pointer = IntPtr.Zero; }
        public string Comment { get { IntPtr result = Asmr_getComment(_pointer); return Marshal.PtrToStringAnsi(result); } }
        /// <summary>
        /// Seconds count from the Unix epoch in UTC, so 86400 gives exactly one day after it; zero
        /// means no date and yields the default DateTime, whose kind is unspecified instead of UTC.
        /// </summary>
        public DateTime Date { get { long seconds = Asmr_getDate(_pointer); if (seconds != 0) { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(seconds); } return new DateTime(); } }
        public AsmrDegree Degree { get { return Asmr_getDegree(_pointer); } }
        public int Id { get { return Asmr_getId(_pointer); } }
        public string Url { get { IntPtr result = Asmr_getUrl(_pointer); return Marshal.PtrToStringAnsi(result); } }
    }

    //===========  AsmrList ================
    public class AsmrList : AbstractDalverexList<Asmr>
    {
        internal AsmrList(IntPtr pointer) : base(pointer, AsmrList_getItem, AsmrList_getCount, AsmrList_release) { }
        [DllImport("dorroro.dll")] internal static extern IntPtr AsmrList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int AsmrList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void AsmrList_release(IntPtr list);
        internal override Asmr GetInstance(IntPtr value) { return new Asmr(value); }
    }
}
