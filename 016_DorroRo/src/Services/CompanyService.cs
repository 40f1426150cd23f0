/*
 * Runs company lookups against dorroro.dll: listing all companies one page at a time, and
 * searching by id, name, pack, package or product. Every search passes the handle stored in vapi
 * as its first argument, and only GetInstance sets that handle, so until GetInstance runs each
 * search sends IntPtr.Zero. Each method turns a zero native result into null. Otherwise it wraps
 * the pointer in the matching domain type: a Company, a CompanyList, a
 * CompanyCompanyTypeCoupleList or a PagedResultCompany.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class CompanyService : AbstractDalverexService<CompanyService>
    {
        /// <summary>
        /// Native handle shared by every search; it stays IntPtr.Zero until GetInstance stores the
        /// handle it is given.
        /// </summary>
        private IntPtr vapi;
        [DllImport("dorroro.dll", EntryPoint = "CompanyService_getAllCompanies")]
        private static extern IntPtr CompanyService_getAllCompanies(
            IntPtr vapi,
            int pageNumber,
            int pageSize
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyService_searchById")]
        private static extern IntPtr CompanyService_searchById(
            IntPtr vapi,
            int companyId
        );

        /// <summary>
        /// The name is converted to a null-terminated ANSI string before it reaches the native
        /// side.
        /// </summary>
        [DllImport("dorroro.dll", CharSet = CharSet.Ansi, EntryPoint = "CompanyService_searchByName")]
        private static extern IntPtr CompanyService_searchByName(
            IntPtr vapi,
            [MarshalAs(UnmanagedType.LPStr)]
            string name
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyService_searchByPackId")]
        private static extern IntPtr CompanyService_searchByPackId(
            IntPtr vapi,
            int packId
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyService_searchByPackageId")]
        private static extern IntPtr CompanyService_searchByPackageId(
            IntPtr vapi,
            int packageId
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyService_searchByProductId")]
        private static extern IntPtr CompanyService_searchByProductId(
            IntPtr vapi,
            int productId
        );

        /// <summary>
        /// Stores the handle and returns this same object rather than a new one, so every later
        /// call on it uses that handle.
        /// </summary>
        internal override CompanyService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Page number and page size go to the native side unchanged; this method checks neither
        /// value.
        /// </summary>
        public Domain.PagedResultCompany GetAllCompanies(int pageNumber, int pageSize) {
            IntPtr p = CompanyService_getAllCompanies(
                vapi,
                pageNumber,
                pageSize
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.PagedResultCompany(p);
            }
            return null;
        }

        public Domain.Company SearchById(int companyId) {
            IntPtr p = CompanyService_searchById(
                vapi,
                companyId
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.Company(p);
            }
            return null;
        }

        /// <summary>
        /// Returns a list of companies rather than one company, unlike SearchById and
        /// SearchByProductId.
        /// </summary>
        public Domain.CompanyList SearchByName(string name) {
            IntPtr p = CompanyService_searchByName(
                vapi,
                name
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.CompanyList(p);
            }
            return null;
        }

        /// <summary>
        /// The pack and package searches return company and company type pairs rather than bare
        /// companies.
        /// </summary>
        public Domain.CompanyCompanyTypeCoupleList SearchByPackId(int packId) {
            IntPtr p = CompanyService_searchByPackId(
                vapi,
                packId
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.CompanyCompanyTypeCoupleList(p);
            }
            return null;
        }

        public Domain.CompanyCompanyTypeCoupleList SearchByPackageId(int packageId) {
            IntPtr p = CompanyService_searchByPackageId(
                vapi,
                packageId
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.CompanyCompanyTypeCoupleList(p);
            }
            return null;
        }

        public Domain.Company SearchByProductId(int productId) {
            IntPtr p = CompanyService_searchByProductId(
                vapi,
                productId
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.Company(p);
            }
            return null;
        }
    }
}
