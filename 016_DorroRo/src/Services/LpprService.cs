/*
 * Exposes dorroro.dll's native lookups for Lppr entries: searches by id, code, partial code, name
 * and package, tree navigation, pack decomposition and reimbursement schedules. GetInstance must
 * run first, because it stores the native API handle that every other method passes as its first
 * argument. Each method forwards its arguments, flattening id sequences into an array plus a
 * count, and then checks the pointer it gets back. A zero pointer returns null. Any other pointer
 * is wrapped in a new Lppr, LpprList or other result object, which then owns it.
 */
using DorroRo.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class LpprService : AbstractDalverexService<LpprService>
    {
        /// <summary>
        /// This is the native API handle set by GetInstance. Until that call it stays zero, and
        /// that zero is passed to every native call.
        /// </summary>
        private nint vapi;

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_decompositionPackByPackIds(nint vapi, int[] packageIds, int npackageIds);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getAllChildren(nint vapi, int id);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getAllParents(nint vapi, int id);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getChildren(nint vapi, int id);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getClassificationRootNode(nint vapi);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getParent(nint vapi, int id);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_getReimbursementSchedule(nint vapi, int[] lpprIds, int nlpprIds, ReimbursementScheduleFilter reimbursementScheduleFilter);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchByCode(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string code);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchById(nint vapi, int lpprId);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchByName(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string lpprName);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchByPackId(nint vapi, int packId);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchByPackIds(nint vapi, int[] ids, int nids);

        [DllImport("dorroro.dll")]
        private static extern nint LpprService_searchByPartialCode(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string prefix);

        /// <summary>
        /// Stores the handle on this same object and returns it, so the service carries no other
        /// state. A second call replaces the handle for all later calls.
        /// </summary>
        internal override LpprService GetInstance(nint vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public PackageLpprListCoupleSimplifiedList DecompositionPackByPackIds(IEnumerable<int> packageIds)
        {
            // The sequence is copied into an array so native code gets a contiguous int buffer and
            // its length. A null sequence throws ArgumentNullException from the List constructor.
            // An empty one sends a zero-length array with a count of 0.
            var packageIdsArray = new List<int>(packageIds).ToArray();

            var pointer = LpprService_decompositionPackByPackIds(vapi, packageIdsArray, packageIdsArray.Length);
            // A zero pointer from native code turns into null, so callers must check for null and
            // must not expect an empty list.
            if (pointer != IntPtr.Zero)
            {
                return new PackageLpprListCoupleSimplifiedList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList GetAllChildren(int id)
        {
            var pointer = LpprService_getAllChildren(vapi, id);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList GetAllParents(int id)
        {
            var pointer = LpprService_getAllParents(vapi, id);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList GetChildren(int id)
        {
            var pointer = LpprService_getChildren(vapi, id);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes no id, and uses only the stored handle to fetch a single node.
        /// </summary>
        public Lppr GetClassificationRootNode()
        {
            var pointer = LpprService_getClassificationRootNode(vapi);
            if (pointer != IntPtr.Zero)
            {
                return new Lppr(pointer);
            }
            else
            {
                return null;
            }
        }

        public Lppr GetParent(int id)
        {
            var pointer = LpprService_getParent(vapi, id);
            if (pointer != IntPtr.Zero)
            {
                return new Lppr(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprReimbursementCoupleList GetReimbursementSchedule(IEnumerable<int> lpprIds, ReimbursementScheduleFilter reimbursementScheduleFilter)
        {
            // Copied the same way as in DecompositionPackByPackIds. The filter goes to native code
            // unchanged, with no checks on the managed side.
            var lpprIdsArray = new List<int>(lpprIds).ToArray();
            var pointer = LpprService_getReimbursementSchedule(vapi, lpprIdsArray, lpprIdsArray.Length, reimbursementScheduleFilter);
            if (pointer != IntPtr.Zero)
            {
                return new LpprReimbursementCoupleList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList SearchByCode(string code)
        {
            // The code is marshalled as a null-terminated ANSI string. A match gives an LpprList,
            // and a zero pointer gives null.
            var pointer = LpprService_searchByCode(vapi, code);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public Lppr SearchById(int lpprId)
        {
            // Returns one Lppr rather than a list, and null when native code returns a zero
            // pointer.
            var pointer = LpprService_searchById(vapi, lpprId);
            if (pointer != IntPtr.Zero)
            {
                return new Lppr(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList SearchByName(string lpprName)
        {
            var pointer = LpprService_searchByName(vapi, lpprName);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList SearchByPackId(int packId)
        {
            var pointer = LpprService_searchByPackId(vapi, packId);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList SearchByPackIds(IEnumerable<int> ids)
        {
            // A sequence of three ids, for example, becomes an int array of length 3, and 3 is
            // passed as the count.
            var idsArray = new List<int>(ids).ToArray();
            var pointer = LpprService_searchByPackIds(vapi, idsArray, idsArray.Length);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }

        public LpprList SearchByPartialCode(string prefix)
        {
            // The prefix is marshalled as ANSI text like the full code in SearchByCode. The result
            // uses the same null-on-zero rule.
            var pointer = LpprService_searchByPartialCode(vapi, prefix);
            if (pointer != IntPtr.Zero)
            {
                return new LpprList(pointer);
            }
            else
            {
                return null;
            }
        }
    }
}
