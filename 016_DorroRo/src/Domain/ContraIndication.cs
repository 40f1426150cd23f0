/*
 * Exposes a native contra-indication record, with its integer Id and its Name, and a native list
 * of such records. Each property calls into dorroro.dll on every read. Dispose releases the handle
 * and sets it to zero, so the finalizer, which releases only nonzero handles, does not free it
 * twice. ContraIndicationList gives the base list its native item, count and release functions and
 * wraps each item pointer as a ContraIndication.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ContraIndication : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndication_getId")]
        internal static extern int ContraIndication_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndication_getName")]
        internal static extern IntPtr ContraIndication_getName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndication_release")]
        internal static extern void ContraIndication_release(IntPtr list);

        internal ContraIndication(IntPtr pointer) : base(pointer) { }

        ~ContraIndication()
        {
            if (_pointer != IntPtr.Zero) {
                ContraIndication_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndication_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id {
            get { return ContraIndication_getId(_pointer); }
        }

        public string Name {
            // The native string is copied into a new managed string as ANSI text on each read; a
            // zero pointer yields null.
            get { return Marshal.PtrToStringAnsi(ContraIndication_getName(_pointer)); }
        }

    }

    public class ContraIndicationList : AbstractDalverexList<ContraIndication>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationList_getItem")]
        internal static extern IntPtr ContraIndicationList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationList_getCount")]
        internal static extern int ContraIndicationList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationList_release")]
        internal static extern void ContraIndicationList_release(IntPtr list);

        internal ContraIndicationList(IntPtr pointer) : base(pointer, ContraIndicationList_getItem, ContraIndicationList_getCount, ContraIndicationList_release) { }

        /// <summary>
        /// Builds a fresh wrapper for each item pointer the base list fetches.
        /// </summary>
        internal override ContraIndication GetInstance(IntPtr value)
        {
            return new ContraIndication(value);
        }
    }
}
