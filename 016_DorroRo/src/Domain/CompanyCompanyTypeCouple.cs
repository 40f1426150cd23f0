/*
 * Wraps a native pair that links a company to a company type, the item type of the lists returned
 * by CompanyAgg and by the pack and package searches of CompanyService. The company comes back as
 * a pointer, which is wrapped, or becomes null when it is zero. The type comes back directly as a
 * CompanyType value marshaled from the native return.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class CompanyCompanyTypeCouple : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCouple_getCompany")]
        internal static extern IntPtr CompanyCompanyTypeCouple_getCompany(IntPtr instance);
        /// <summary>
        /// The return is declared as the CompanyType enum itself, so its members must match the
        /// numbers the native side returns.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCouple_getCompanyType")]
        internal static extern CompanyType CompanyCompanyTypeCouple_getCompanyType(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCouple_release")]
        internal static extern void CompanyCompanyTypeCouple_release(IntPtr list);

        internal CompanyCompanyTypeCouple(IntPtr pointer) : base(pointer)
        {
        }

        ~CompanyCompanyTypeCouple()
        {
            if (_pointer != IntPtr.Zero)
            {
                CompanyCompanyTypeCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            CompanyCompanyTypeCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public Company Company {
            get {
                IntPtr p = CompanyCompanyTypeCouple_getCompany(_pointer);
                if (p != IntPtr.Zero) {
                    return new Company(p);
                }
                return null;
            }
            
        }
    
        public CompanyType CompanyType {
            get {
                return CompanyCompanyTypeCouple_getCompanyType(_pointer);
            }
            
        }
    }
}
