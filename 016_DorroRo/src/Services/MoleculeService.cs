/*
 * Exposes dorroro.dll's native molecule queries: paged listing by role, parent and child lookups,
 * active-principle searches by several ids, and searches by allergy, id, ids, name and product,
 * along with restricted variants. GetInstance must be called before anything else, because it
 * stores the native API handle that each method passes as its first argument. Every method
 * forwards its arguments unchanged, turns any id sequence into an array plus count, and maps a
 * zero result pointer to null. A nonzero result is wrapped in a new Molecule, MoleculeList or
 * PagedResultMolecule, which takes ownership of the pointer.
 */
using DorroRo.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class MoleculeService : AbstractDalverexService<MoleculeService>
    {
        /// <summary>
        /// This is the native API handle that GetInstance sets. It stays zero until then, and every
        /// query sends it to native code as is.
        /// </summary>
        private nint vapi;

        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_getAllMolecules(nint vapi, SubstanceRole role, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_getChildrenById(nint vapi, int moleculeId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_getParentsById(nint vapi, int moleculeId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchActivePrincipleByCommonNameGroupId(nint vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchActivePrincipleByProductId(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchActivePrincipleByUcdId(nint vapi, int ucdId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchByAllergyId(nint vapi, int allergyId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchById(nint vapi, int moleculeId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchByIds(nint vapi, int[] moleculeIds, int nmoleculeIds);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchByName(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchByNameAndRoleWithIndexedDalverexWithUsedInComposition(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name, SubstanceRole role);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchByProductId(nint vapi, int productId);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchOnlySecuredMoleculeByIds(nint vapi, int[] moleculeIds, int nmoleculeIds);
        [DllImport("dorroro.dll")]
        private static extern nint MoleculeService_searchOnlySecuredMoleculeByName(nint vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

        /// <summary>
        /// Saves the handle on this instance and returns this instance, so calling it again
        /// repoints all later queries at the new handle.
        /// </summary>
        internal override MoleculeService GetInstance(nint vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public PagedResultMolecule GetAllMolecules(SubstanceRole role, int pageNumber, int pageSize)
        {
            // The role, page number and page size are passed straight through. No range check runs
            // here, so zero or negative values reach native code unchanged. A zero pointer gives
            // null rather than an empty page.
            var pointer = MoleculeService_getAllMolecules(vapi, role, pageNumber, pageSize);
            if (pointer != IntPtr.Zero)
            {
                return new PagedResultMolecule(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList GetChildrenById(int moleculeId)
        {
            // Child and parent lookups take a single molecule id and both return a MoleculeList,
            // or null when native code returns zero.
            var pointer = MoleculeService_getChildrenById(vapi, moleculeId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList GetParentsById(int moleculeId)
        {
            var pointer = MoleculeService_getParentsById(vapi, moleculeId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchActivePrincipleByCommonNameGroupId(int commonNameGroupId)
        {
            // Each active-principle search sends one integer id of a different kind and wraps the
            // result in the same way, as a MoleculeList or null.
            var pointer = MoleculeService_searchActivePrincipleByCommonNameGroupId(vapi, commonNameGroupId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchActivePrincipleByProductId(int productId)
        {
            var pointer = MoleculeService_searchActivePrincipleByProductId(vapi, productId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchActivePrincipleByUcdId(int ucdId)
        {
            var pointer = MoleculeService_searchActivePrincipleByUcdId(vapi, ucdId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchByAllergyId(int allergyId)
        {
            var pointer = MoleculeService_searchByAllergyId(vapi, allergyId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public Molecule SearchById(int moleculeId)
        {
            // Gives a single Molecule rather than a list, and null when native code finds nothing
            // and returns zero.
            var pointer = MoleculeService_searchById(vapi, moleculeId);
            if (pointer != IntPtr.Zero)
            {
                return new Molecule(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchByIds(IEnumerable<int> moleculeIds)
        {
            // The id sequence is copied into an array so native code gets a buffer and its count.
            // A null sequence throws ArgumentNullException, and an empty one sends a count of 0.
            var moleculeIdsArray = new List<int>(moleculeIds).ToArray();
            var pointer = MoleculeService_searchByIds(vapi, moleculeIdsArray, moleculeIdsArray.Length);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchByName(string name)
        {
            // The name is marshalled as a null-terminated ANSI string. Characters outside the
            // system ANSI code page may not survive the conversion.
            var pointer = MoleculeService_searchByName(vapi, name);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchByNameAndRoleWithIndexedDalverexWithUsedInComposition(string name, SubstanceRole role)
        {
            // Sends the name as ANSI text together with the role value. The result follows the
            // same null-on-zero rule as the other list searches.
            var pointer = MoleculeService_searchByNameAndRoleWithIndexedDalverexWithUsedInComposition(vapi, name, role);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchByProductId(int productId)
        {
            var pointer = MoleculeService_searchByProductId(vapi, productId);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchOnlySecuredMoleculeByIds(IEnumerable<int> moleculeIds)
        {
            // Builds the array in the same way as SearchByIds, but calls a separate native entry
            // point.
            var moleculeIdsArray = new List<int>(moleculeIds).ToArray();
            var pointer = MoleculeService_searchOnlySecuredMoleculeByIds(vapi, moleculeIdsArray, moleculeIdsArray.Length);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }

        public MoleculeList SearchOnlySecuredMoleculeByName(string name)
        {
            // This is the name-based form of the restricted search. The name is marshalled as
            // ANSI, and a zero pointer returns null.
            var pointer = MoleculeService_searchOnlySecuredMoleculeByName(vapi, name);
            if (pointer != IntPtr.Zero)
            {
                return new MoleculeList(pointer);
            }
            else
            {
                return null;
            }
        }
    }
}
