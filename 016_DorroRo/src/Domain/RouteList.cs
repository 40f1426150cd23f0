/*
 * Presents a native list of Route records as a typed managed list. The base list receives
 * dorroro.dll's item, count and release exports.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RouteList : AbstractDalverexList<Route> {

        [DllImport("dorroro.dll", EntryPoint = "RouteList_getItem")]
        internal static extern IntPtr RouteList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RouteList_getCount")]
        internal static extern int RouteList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RouteList_release")]
        internal static extern void RouteList_release(IntPtr list);


        internal RouteList(IntPtr pointer) : base(pointer, RouteList_getItem, RouteList_getCount, RouteList_release) {
        }

        internal override Route GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new Route.
            return new Route(value);
        }
    }
}
