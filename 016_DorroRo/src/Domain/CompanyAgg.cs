/*
 * Wraps a native company aggregate whose only exposed content is its list of company and company
 * type pairs, fetched from dorroro.dll on each read of CompanyTypes. Its finalizer releases the
 * pointer unless Dispose has already zeroed it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class CompanyAgg : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "CompanyAgg_getCompanyTypes")]
        internal static extern IntPtr CompanyAgg_getCompanyTypes(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "CompanyAgg_release")]
        internal static extern void CompanyAgg_release(IntPtr list);

        internal CompanyAgg(IntPtr pointer) : base(pointer)
        {
        }

        ~CompanyAgg()
        {
            if (_pointer != IntPtr.Zero)
            {
                CompanyAgg_release(_pointer);
            }
        }

        public void Dispose()
        {
            CompanyAgg_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public CompanyCompanyTypeCoupleList CompanyTypes {
            get {
                return new CompanyCompanyTypeCoupleList(CompanyAgg_getCompanyTypes(_pointer));
            }
            
        }
    }
}
