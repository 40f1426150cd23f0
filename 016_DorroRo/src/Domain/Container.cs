/*
 * Exposes a native container record, and a native list of them, to managed code. Container keeps
 * the native handle in the inherited _pointer and reads every property through a call into
 * dorroro.dll on each access, so nothing is cached. Either Dispose or the finalizer releases the
 * handle, and Dispose zeroes it so the finalizer skips a second release. ContainerList passes its
 * native item, count and release functions to the base list and wraps each item pointer in a
 * Container.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Container : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "Container_getContainerId")]
        internal static extern long Container_getContainerId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Container_getContainerQuantity")]
        internal static extern int Container_getContainerQuantity(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Container_getContainerUnit")]
        internal static extern IntPtr Container_getContainerUnit(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Container_getContents")]
        internal static extern IntPtr Container_getContents(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Container_release")]
        internal static extern void Container_release(IntPtr list);

        internal Container(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Runs at garbage collection; the zero check stops it from releasing a handle that Dispose
        /// already freed.
        /// </summary>
        ~Container()
        {
            if (_pointer != IntPtr.Zero) {
                Container_release(_pointer);
            }
        }

        public void Dispose()
        {
            Container_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public long ContainerId {
            get { return Container_getContainerId(_pointer); }
        }

        public int ContainerQuantity {
            get { return Container_getContainerQuantity(_pointer); }
        }

        public PosologyUnit ContainerUnit {
            // A zero pointer from the native side means no unit and becomes null.
            get { var p = Container_getContainerUnit(_pointer); return p != IntPtr.Zero ? new PosologyUnit(p) : null; }
        }

        public ItemContentList Contents {
            // Each read builds a new ItemContentList around whatever pointer comes back.
            get { return new ItemContentList(Container_getContents(_pointer)); }
        }

    }

    public class ContainerList : AbstractDalverexList<Container>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContainerList_getItem")]
        internal static extern IntPtr ContainerList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ContainerList_getCount")]
        internal static extern int ContainerList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContainerList_release")]
        internal static extern void ContainerList_release(IntPtr list);

        internal ContainerList(IntPtr pointer) : base(pointer, ContainerList_getItem, ContainerList_getCount, ContainerList_release) { }

        internal override Container GetInstance(IntPtr value)
        {
            return new Container(value);
        }
    }
}
