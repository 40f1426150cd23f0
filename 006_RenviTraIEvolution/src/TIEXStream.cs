/*
 * Bridges a .NET Stream to a native stream handle. The constructor wraps the managed stream in
 * five callbacks and passes them to CreateTIEXStream, which returns the handle kept in
 * delphistream. Native code then writes, reads, seeks, gets and sets the length through these
 * callbacks. Callers pass delphistream to native functions and call Dispose afterwards, which
 * destroys the handle; the finalizer does the same if Dispose is skipped.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using static RenviTra.IEvolution.TIEXStreamContainer;

namespace RenviTra.IEvolution
{
    class TIEXStream
    {
        Stream netstream;
        internal ulong delphistream;
        /// <summary>
        /// The delegates are held in fields so they stay reachable and are not collected while the
        /// native stream can still call them.
        /// </summary>
        StreamWriteCallBack StreamWrite;
        StreamReadCallBack StreamRead;
        StreamSeekCallBack StreamSeek;
        StreamGetLengthCallBack StreamGetLength;
        StreamSetLengthCallBack StreamSetLength;

        public TIEXStream(Stream Netstream)
        {
            netstream = Netstream;
            StreamWrite = new StreamWriteCallBack(StreamWriteFunction);
            StreamRead = new StreamReadCallBack(StreamReadFunction);
            StreamSeek = new StreamSeekCallBack(StreamSeekFunction);
            StreamGetLength = new StreamGetLengthCallBack(StreamGetLengthFunction);
            StreamSetLength = new StreamSetLengthCallBack(StreamSetLengthFunction);
            delphistream = TIEXStreamContainer.CreateTIEXStream(StreamWrite, StreamRead, StreamSeek, StreamGetLength, StreamSetLength);
        }

        private void CleanUp()
        {
            if (delphistream != 0)
                TIEXStreamContainer.DestroyTIEXStream(delphistream);
            // Zeroing the handle makes a second Dispose, or a later finalizer run, do nothing.
            delphistream = 0;
        }
        public void Dispose()
        {
            CleanUp();
            GC.SuppressFinalize(this);
        }
        ~TIEXStream()
        {
            CleanUp();
        }

        public void StreamWriteFunction(IntPtr buffer, int bytecount)
        {
            byte[] buf = new byte[bytecount];
            Marshal.Copy(buffer, buf, 0, bytecount);
            netstream.Write(buf, 0, bytecount);
        }
        public int StreamReadFunction(IntPtr buffer, int bytecount)
        {
            byte[] buf = new byte[bytecount];
            int ret = netstream.Read(buf, 0, bytecount);
            Marshal.Copy(buf, 0, buffer, bytecount);
            return ret;
        }
        public int StreamSeekFunction(int offset, int origin)
        {
            // Origin 1 maps to Current, 2 to End, and any other value to Begin; for example,
            // offset -10 with origin 2 seeks ten bytes before the end.
            SeekOrigin delphiorigin = SeekOrigin.Begin;
            switch (origin)
            {
                case 1:
                    delphiorigin = SeekOrigin.Current;
                    break;
                case 2:
                    delphiorigin = SeekOrigin.End;
                    break;
            }
            // Returns the new position; Convert.ToInt32 throws OverflowException if that position
            // exceeds int.MaxValue.
            return Convert.ToInt32(netstream.Seek(offset, delphiorigin));
        }
        public int StreamGetLengthFunction()
        {
            return Convert.ToInt32(netstream.Length);
        }
        public void StreamSetLengthFunction(int length)
        {
            netstream.SetLength(length);
        }
    }
}
