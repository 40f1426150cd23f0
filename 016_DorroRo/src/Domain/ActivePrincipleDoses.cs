/*
 * Wraps a native dosing record that links to usual and absolute duration ranges, a usual dose
 * range, a maximum absolute dose, routes and alerts. The single-object getters return null when
 * the library yields a zero pointer. The two list getters always build a list wrapper around
 * whatever comes back. Every getter calls the library again and returns a new wrapper, and each
 * wrapper owns the release of its own pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDoses : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getAbsoluteDurationRange(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getAlerts(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getMaxAbsoluteActivePrincipleDose(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getRoutes(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getUsualActivePrincipleDoseRange(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoses_getUsualDurationRange(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDoses_release(System.IntPtr list);

        internal ActivePrincipleDoses(System.IntPtr pointer) : base(pointer) {}

        ~ActivePrincipleDoses()
        {
            // Releases the record only if Dispose has not already zeroed the handle.
            if (_pointer != System.IntPtr.Zero)
            {
                ActivePrincipleDoses_release(_pointer);
            }
        }

        public void Dispose()
        {
            ActivePrincipleDoses_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public DurationRange AbsoluteDurationRange
        {
            get 
            {
                // A zero pointer here means no absolute duration range is present, and the
                // property then reads as null.
                System.IntPtr p = ActivePrincipleDoses_getAbsoluteDurationRange(_pointer);
                return (p == System.IntPtr.Zero) ? null : new DurationRange(p);
            }
        }
        public SimplePosologyAlertList Alerts
        {
            // Unlike the object getters around it, this makes no zero test, so a list wrapper is
            // returned every time.
            get { return new SimplePosologyAlertList(ActivePrincipleDoses_getAlerts(_pointer)); }
        }
        public ActivePrincipleDose MaxAbsoluteActivePrincipleDose
        {
            get 
            {
                // The maximum dose is a single ActivePrincipleDose, or null if the library returns
                // none.
                System.IntPtr p = ActivePrincipleDoses_getMaxAbsoluteActivePrincipleDose(_pointer);
                return (p == System.IntPtr.Zero) ? null : new ActivePrincipleDose(p);
            }
        }
        public RouteList Routes
        {
            get { return new RouteList(ActivePrincipleDoses_getRoutes(_pointer)); }
        }
        public ActivePrincipleDoseRange UsualActivePrincipleDoseRange
        {
            get 
            {
                // A non-null range can still report a null Min or Max, so a result here does not
                // promise both bounds.
                System.IntPtr p = ActivePrincipleDoses_getUsualActivePrincipleDoseRange(_pointer);
                return (p == System.IntPtr.Zero) ? null : new ActivePrincipleDoseRange(p);
            }
        }
        public DurationRange UsualDurationRange
        {
            get 
            {
                System.IntPtr p = ActivePrincipleDoses_getUsualDurationRange(_pointer);
                return (p == System.IntPtr.Zero) ? null : new DurationRange(p);
            }
        }
    }
}
