/*
 * Wraps a native result that holds a list of posology descriptors and a list of simple posology
 * alerts, plus a list wrapper for several such results. Both getters build new list objects from
 * native pointers, so neither returns null. Dispose frees the native object and zeroes the
 * pointer, and the finalizer releases only a non-zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologyDescriptors : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptors_getAlerts(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptors_getDescriptors(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologyDescriptors_release(IntPtr list);

        internal PosologyDescriptors(IntPtr pointer) : base(pointer) {}

        ~PosologyDescriptors()
        {
            if (_pointer != IntPtr.Zero)
            {
                PosologyDescriptors_release(_pointer);
            }
        }

        public void Dispose()
        {
            PosologyDescriptors_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Same SimplePosologyAlertList type as PosologyAlerts.Alerts, but read through this
        /// class's own native function.
        /// </summary>
        public SimplePosologyAlertList Alerts
        {
            get { return new SimplePosologyAlertList(PosologyDescriptors_getAlerts(_pointer)); }
        }

        /// <summary>
        /// PosologyDescriptorList.GetInstance wraps each element of the returned list as a
        /// PosologyDescriptor.
        /// </summary>
        public PosologyDescriptorList Descriptors
        {
            get { return new PosologyDescriptorList(PosologyDescriptors_getDescriptors(_pointer)); }
        }

    }
    public class PosologyDescriptorsList : AbstractDalverexList<PosologyDescriptors>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptorsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologyDescriptorsList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologyDescriptorsList_release(IntPtr list);

        internal PosologyDescriptorsList(IntPtr pointer) : base(pointer, PosologyDescriptorsList_getItem, PosologyDescriptorsList_getCount, PosologyDescriptorsList_release)
        {
        }

        internal override PosologyDescriptors GetInstance(IntPtr value)
        {
            return new PosologyDescriptors(value);
        }
    }
}
