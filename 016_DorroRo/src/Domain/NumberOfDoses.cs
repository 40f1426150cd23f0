/*
 * Wraps a native record that groups dose-count limits with their duration ranges, alerts and
 * routes. Single-object properties ask the native library for a handle on every read and wrap it,
 * returning null for a zero handle. List properties wrap the returned handle directly in a new
 * list object each time. Dispose releases the record and sets the handle to zero, and the
 * finalizer releases it only when the handle is still non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDoses : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getAbsoluteDurationRange(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getAlerts(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getMaxAbsoluteNumberOfDose(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getRoutes(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getUsualDurationRange(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoses_getUsualNumberOfDoseRange(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDoses_release(IntPtr list);

        internal NumberOfDoses(IntPtr pointer) : base(pointer)
        {
        }

        ~NumberOfDoses()
        {
            // Runs only when Dispose has not already cleared the handle, so each native record is
            // released once through either path.
            if (_pointer != IntPtr.Zero)
            {
                NumberOfDoses_release(_pointer);
            }
        }

        public void Dispose()
        {
            NumberOfDoses_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DurationRange AbsoluteDurationRange
        {
            get 
            {
                // Each optional child follows the same pattern: fetch the native handle, wrap it
                // if non-zero, otherwise return null.
                IntPtr instance = NumberOfDoses_getAbsoluteDurationRange(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new DurationRange(instance);
                }
                return null;
            }
        }
        public SimplePosologyAlertList Alerts
        {
            // No zero check is made here. The handle returned by the native call is wrapped
            // directly, and a new list wrapper is built on every read.
            get { return new SimplePosologyAlertList(NumberOfDoses_getAlerts(_pointer)); }
        }
        public NumberOfDose MaxAbsoluteNumberOfDose
        {
            get 
            {
                IntPtr instance = NumberOfDoses_getMaxAbsoluteNumberOfDose(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new NumberOfDose(instance);
                }
                return null;
            }
        }
        public RouteList Routes
        {
            // Like Alerts, this wraps the returned handle without a zero check and creates a new
            // RouteList on each access.
            get { return new RouteList(NumberOfDoses_getRoutes(_pointer)); }
        }
        public DurationRange UsualDurationRange
        {
            get 
            {
                IntPtr instance = NumberOfDoses_getUsualDurationRange(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new DurationRange(instance);
                }
                return null;
            }
        }
        public NumberOfDoseRange UsualNumberOfDoseRange
        {
            get 
            {
                // A zero handle means no usual dose-count range is recorded, and callers receive
                // null.
                IntPtr instance = NumberOfDoses_getUsualNumberOfDoseRange(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new NumberOfDoseRange(instance);
                }
                return null;
            }
        }
    }
}
