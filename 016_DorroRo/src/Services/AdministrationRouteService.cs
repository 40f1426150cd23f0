/*
 * Queries administration routes through the native library and passes the handle stored by
 * GetInstance into every call, so GetInstance must run before any query. Each query returns null
 * when the library gives back a zero pointer; otherwise it returns a wrapper around the result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services {
    public class AdministrationRouteService : AbstractDalverexService<AdministrationRouteService> {
        /// <summary>
        /// Native handle used by all queries. It stays IntPtr.Zero until GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        internal override AdministrationRouteService GetInstance(IntPtr vapi) {
            // Calling GetInstance again replaces the handle for every later query on this same
            // object.
            this.vapi = vapi;
            return this;
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AdministrationRouteService_getAllRoutes(IntPtr vapi, int pageNumber, int pageSize);
        public PagedResultRoute GetAllRoutes(int pageNumber, int pageSize) {
            var ptr = AdministrationRouteService_getAllRoutes(vapi, pageNumber, pageSize);
            return ptr == IntPtr.Zero ? null : new PagedResultRoute(ptr);
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AdministrationRouteService_searchByIds(IntPtr vapi, int[] routeIds, int nrouteIds);
        public RouteList SearchByIds(IEnumerable<int> routeIds) {
            // Copies the ids into an array so the library receives a contiguous int buffer and its
            // length. A null sequence throws before the native call, and an empty one passes
            // length 0.
            var ids = new List<int>(routeIds).ToArray();
            var ptr = AdministrationRouteService_searchByIds(vapi, ids, ids.Length);
            return ptr == IntPtr.Zero ? null : new RouteList(ptr);
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr AdministrationRouteService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        public RouteList SearchByName(string name) {
            // The name is marshaled as an ANSI string for the native call.
            var ptr = AdministrationRouteService_searchByName(vapi, name);
            return ptr == IntPtr.Zero ? null : new RouteList(ptr);
        }
    }
}
