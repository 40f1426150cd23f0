/*
 * Declares five callback signatures and the pair of iecore.dll calls that build a native stream
 * from them and release it through its 64-bit handle.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Native stream object calling back into a managed Stream (see TIEXStream).
    /// </summary>
    internal class TIEXStreamContainer
    {
        internal delegate void StreamWriteCallBack(IntPtr buffer, int bytecount);
        internal delegate int StreamReadCallBack(IntPtr buffer, int bytecount);
        internal delegate int StreamSeekCallBack(int offset, int origin);
        internal delegate int StreamGetLengthCallBack();
        internal delegate void StreamSetLengthCallBack(int length);

        /// <summary>
        /// Each delegate passed here must stay referenced until DestroyTIEXStream, because the
        /// marshaled pointers do not keep the delegates alive. Offsets and lengths are 32-bit ints,
        /// so they reach at most 2,147,483,647 bytes.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern ulong CreateTIEXStream(StreamWriteCallBack write, StreamReadCallBack read, StreamSeekCallBack seek, StreamGetLengthCallBack getLength, StreamSetLengthCallBack setLength);
        [DllImport("iecore.dll")]
        public static extern void DestroyTIEXStream(ulong stream);
    }
}
