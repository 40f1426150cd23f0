/*
 * Wraps a native map from string keys to CompositeId values and looks keys up through native code
 * on each index access. The map holds its own handle, has no Dispose, and releases the handle only
 * in its finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class StringAndCompositeIdMap
    {
        private nint _pointer;

        [DllImport("dorroro.dll")]
        private static extern nint StringAndCompositeIdMap_getValueForKey(nint map, [MarshalAs(UnmanagedType.LPStr)] string key);

        [DllImport("dorroro.dll")]
        internal static extern void StringAndCompositeIdMap_release(nint map);

        internal StringAndCompositeIdMap(nint pointer)
        {
            _pointer = pointer;
        }

        ~StringAndCompositeIdMap()
        {
            StringAndCompositeIdMap_release(_pointer);
        }

        /// <summary>
        /// Builds a separate map around value. The handle of the current instance takes no part in
        /// this.
        /// </summary>
        internal StringAndCompositeIdMap GetInstance(IntPtr value)
        {
            return new StringAndCompositeIdMap(value);
        }

        public CompositeId this[string key]
        {
            get 
            {
                // The key is marshalled as a null-terminated ANSI string. A zero result gives null
                // and not an exception, so callers must check the result before using it.
                var pointer = StringAndCompositeIdMap_getValueForKey(_pointer, key);
                if (pointer != IntPtr.Zero)
                {
                    return new CompositeId(pointer);
                }
                return null;
            }
        }
    }
}
