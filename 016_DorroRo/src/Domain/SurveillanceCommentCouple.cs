/*
 * Wraps a native handle that pairs a comment with a Surveillance, reading the comment, id and
 * surveillance from dorroro.dll on every access. Dispose releases the handle and clears _pointer,
 * which stops the finalizer from releasing it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SurveillanceCommentCouple : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr SurveillanceCommentCouple_getComment (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern int SurveillanceCommentCouple_getId (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr SurveillanceCommentCouple_getSurveillance (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void SurveillanceCommentCouple_release (IntPtr list);

        internal SurveillanceCommentCouple(IntPtr pointer) : base(pointer) {}

        ~SurveillanceCommentCouple() {
            if(_pointer != IntPtr.Zero) SurveillanceCommentCouple_release(_pointer);
        }

        public void Dispose() {
            SurveillanceCommentCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Comment { get { return Marshal.PtrToStringAnsi(SurveillanceCommentCouple_getComment(_pointer)); } }

        public int Id { get { return SurveillanceCommentCouple_getId(_pointer); } }

        public Surveillance Surveillance { get {
                // Each read asks the native side again and builds a new Surveillance wrapper. A
                // zero pointer maps to null, so callers must check the result before using it.
                IntPtr p = SurveillanceCommentCouple_getSurveillance(_pointer);
                return (p != IntPtr.Zero ? new Surveillance(p) : null);
            } }        
    }
}
