/*
 * Runs indication lookups in dorroro.dll against a native handle and wraps each returned pointer
 * in the matching domain type, whether a single record, a list, a typed result or a paged result.
 * GetInstance must be called before any search, because it stores the handle that every native
 * call receives and returns this same instance. Every public method returns null when the native
 * call gives a zero pointer. Methods that take sequences copy them into arrays and pass each array
 * with its length. The paged searches forward pageNumber and pageSize unchanged, with no range
 * check here.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DorroRo.Services
{
    public class IndicationService : AbstractDalverexService<IndicationService>
    {
        /// <summary>
        /// Shared by all searches and left as IntPtr.Zero until GetInstance assigns it.
        /// </summary>
        private System.IntPtr vapi;

        /// <summary>
        /// The paging arguments travel as two plain ints after the handle.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationService_getAllIndications")]
        private static extern System.IntPtr IndicationService_getAllIndications(System.IntPtr vapi, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByCommonNameGroupId")]
        private static extern System.IntPtr IndicationService_searchByCommonNameGroupId(System.IntPtr vapi, int commonNameGroupId);
        /// <summary>
        /// Type filters cross as an IndicationType array with a separate count, because a bare
        /// array pointer carries no length to the native side.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByCommonNameGroupIdAndType")]
        private static extern System.IntPtr IndicationService_searchByCommonNameGroupIdAndType(System.IntPtr vapi, int commonNameGroupId, Domain.IndicationType[] types, int ntypes);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchById")]
        private static extern System.IntPtr IndicationService_searchById(System.IntPtr vapi, int indicationId);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByIndicationGroupId")]
        private static extern System.IntPtr IndicationService_searchByIndicationGroupId(System.IntPtr vapi, int indicationGroupId);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByIndicationGroupIdAndType")]
        private static extern System.IntPtr IndicationService_searchByIndicationGroupIdAndType(System.IntPtr vapi, int indicationGroupId, Domain.IndicationType[] types, int ntypes);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByIndicationsGroupId")]
        private static extern System.IntPtr IndicationService_searchByIndicationsGroupId(System.IntPtr vapi, int indicationsGroupId);
        /// <summary>
        /// The name goes to native code as an ANSI, null-terminated string.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByName")]
        private static extern System.IntPtr IndicationService_searchByName(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string name);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByNameAndType")]
        private static extern System.IntPtr IndicationService_searchByNameAndType(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)]string name, Domain.IndicationType[] types, int ntypes);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByProductId")]
        private static extern System.IntPtr IndicationService_searchByProductId(System.IntPtr vapi, int productId);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchByProductIdAndType")]
        private static extern System.IntPtr IndicationService_searchByProductIdAndType(System.IntPtr vapi, int productId, Domain.IndicationType[] types, int ntypes);
        /// <summary>
        /// Each code string is marshaled as its own ANSI C string inside a native pointer array.
        /// ncodesLES carries the element count alongside the page arguments.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchIndicationLESByCodes")]
        private static extern System.IntPtr IndicationService_searchIndicationLESByCodes(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] codesLES, int ncodesLES, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchIndicationLESById")]
        private static extern System.IntPtr IndicationService_searchIndicationLESById(System.IntPtr vapi, int indicationLESId);
        /// <summary>
        /// Marshaled like the LES codes: an array of ANSI string pointers, then its count and the
        /// two page values.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchIndicationSSRByCodes")]
        private static extern System.IntPtr IndicationService_searchIndicationSSRByCodes(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] codesSSR, int ncodesSSR, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchIndicationSSRById")]
        private static extern System.IntPtr IndicationService_searchIndicationSSRById(System.IntPtr vapi, int indicationSSRId);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchOtherIndicationById")]
        private static extern System.IntPtr IndicationService_searchOtherIndicationById(System.IntPtr vapi, int otherIndicationId);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchOtherIndicationsByCodes")]
        private static extern System.IntPtr IndicationService_searchOtherIndicationsByCodes(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)]string[] codes, int ncodes, int pageNumber, int pageSize);
        [DllImport("dorroro.dll", EntryPoint="IndicationService_searchRefundIndicationsByPackId")]
        private static extern System.IntPtr IndicationService_searchRefundIndicationsByPackId(System.IntPtr vapi, int packId);

        /// <summary>
        /// Returns this instance after storing the handle, so a second call sends every later
        /// search to the new handle.
        /// </summary>
        internal override IndicationService GetInstance(System.IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// The page arguments are forwarded as given. A zero pointer coming back gives null;
        /// otherwise the paged wrapper receives the pointer.
        /// </summary>
        public Domain.PagedResultIndication GetAllIndications(int pageNumber, int pageSize)
        {
            System.IntPtr p = IndicationService_getAllIndications(this.vapi, pageNumber, pageSize);
            if (p != System.IntPtr.Zero) {
                return new Domain.PagedResultIndication(p);
            }
            return null;
        }

        /// <summary>
        /// Searches by common name group and returns a CommonNameGroupIndicationList wrapper, not
        /// an IndicationList.
        /// </summary>
        public Domain.CommonNameGroupIndicationList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            System.IntPtr p = IndicationService_searchByCommonNameGroupId(this.vapi, commonNameGroupId);
            if (p != System.IntPtr.Zero) {
                return new Domain.CommonNameGroupIndicationList(p);
            }
            return null;
        }

        public Domain.CommonNameGroupTypedIndication SearchByCommonNameGroupIdAndType(int commonNameGroupId, IEnumerable<Domain.IndicationType> types)
        {
            // The types are copied in order with duplicates kept, so two types go as a 2-element
            // array with ntypes = 2, and an empty sequence sends 0. A null sequence throws
            // ArgumentNullException from the List constructor before any native call.
            Domain.IndicationType[] typesArray =new List<Domain.IndicationType>(types).ToArray();
            System.IntPtr p = IndicationService_searchByCommonNameGroupIdAndType(this.vapi, commonNameGroupId, typesArray, typesArray.Length);
            if (p != System.IntPtr.Zero) {
                return new Domain.CommonNameGroupTypedIndication(p);
            }
            return null;
        }

        /// <summary>
        /// Returns one Indication, or null when the native search gives a zero pointer.
        /// </summary>
        public Domain.Indication SearchById(int indicationId)
        {
            System.IntPtr p = IndicationService_searchById(this.vapi, indicationId);
            if (p != System.IntPtr.Zero) {
                return new Domain.Indication(p);
            }
            return null;
        }

        public Domain.IndicationList SearchByIndicationGroupId(int indicationGroupId)
        {
            System.IntPtr p = IndicationService_searchByIndicationGroupId(this.vapi, indicationGroupId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// Unlike the unfiltered group search, this wraps the typed result as a
        /// TypedIndicationList.
        /// </summary>
        public Domain.TypedIndicationList SearchByIndicationGroupIdAndType(int indicationGroupId, IEnumerable<Domain.IndicationType> types)
        {
            Domain.IndicationType[] typesArray =new List<Domain.IndicationType>(types).ToArray();
            System.IntPtr p = IndicationService_searchByIndicationGroupIdAndType(this.vapi, indicationGroupId, typesArray, typesArray.Length);
            if (p != System.IntPtr.Zero) {
                return new Domain.TypedIndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// Calls a different native entry point from SearchByIndicationGroupId, namely
        /// IndicationService_searchByIndicationsGroupId, although both wrap the result as an
        /// IndicationList.
        /// </summary>
        public Domain.IndicationList SearchByIndicationsGroupId(int indicationsGroupId)
        {
            System.IntPtr p = IndicationService_searchByIndicationsGroupId(this.vapi, indicationsGroupId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// An empty string is still sent to the native search; only the result pointer decides
        /// between a list and null.
        /// </summary>
        public Domain.IndicationList SearchByName(string name)
        {
            System.IntPtr p = IndicationService_searchByName(this.vapi, name);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// Combines the ANSI name with the type array and its count in a single native call, and a
        /// null name is sent as a null pointer.
        /// </summary>
        public Domain.TypedIndicationList SearchByNameAndType(string name, IEnumerable<Domain.IndicationType> types)
        {
            Domain.IndicationType[] typesArray =new List<Domain.IndicationType>(types).ToArray();
            System.IntPtr p = IndicationService_searchByNameAndType(this.vapi, name, typesArray, typesArray.Length);
            if (p != System.IntPtr.Zero) {
                return new Domain.TypedIndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// Returns an IndicationList for the product, while the type-filtered variant returns a
        /// single ProductTypedIndication.
        /// </summary>
        public Domain.IndicationList SearchByProductId(int productId)
        {
            System.IntPtr p = IndicationService_searchByProductId(this.vapi, productId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationList(p);
            }
            return null;
        }

        /// <summary>
        /// Returns a single ProductTypedIndication wrapper for the product instead of a list.
        /// </summary>
        public Domain.ProductTypedIndication SearchByProductIdAndType(int productId, IEnumerable<Domain.IndicationType> types)
        {
            Domain.IndicationType[] typesArray =new List<Domain.IndicationType>(types).ToArray();
            System.IntPtr p = IndicationService_searchByProductIdAndType(this.vapi, productId, typesArray, typesArray.Length);
            if (p != System.IntPtr.Zero) {
                return new Domain.ProductTypedIndication(p);
            }
            return null;
        }

        public Domain.PagedResultIndicationLes SearchIndicationLESByCodes(IEnumerable<string> codesLES, int pageNumber, int pageSize)
        {
            // The codes are copied into a string array so the marshaler can build the native
            // pointer array. Three codes give ncodesLES = 3, and a null sequence throws before the
            // native call.
            string[] codesLESArray =new List<string>(codesLES).ToArray();
            System.IntPtr p = IndicationService_searchIndicationLESByCodes(this.vapi, codesLESArray, codesLESArray.Length, pageNumber, pageSize);
            // A non-zero pointer becomes a PagedResultIndicationLes that holds the page pointer.
            if (p != System.IntPtr.Zero) {
                return new Domain.PagedResultIndicationLes(p);
            }
            return null;
        }

        /// <summary>
        /// Single-record lookup that returns an IndicationLes, whose dates are decoded from epoch
        /// seconds when read.
        /// </summary>
        public Domain.IndicationLes SearchIndicationLESById(int indicationLESId)
        {
            System.IntPtr p = IndicationService_searchIndicationLESById(this.vapi, indicationLESId);
            if (p != System.IntPtr.Zero) {
                return new Domain.IndicationLes(p);
            }
            return null;
        }

        /// <summary>
        /// Returns PagedResultOtherIndication, the same wrapper type that
        /// SearchOtherIndicationsByCodes uses, although a different native entry point runs.
        /// </summary>
        public Domain.PagedResultOtherIndication SearchIndicationSSRByCodes(IEnumerable<string> codesSSR, int pageNumber, int pageSize)
        {
            string[] codesSSRArray =new List<string>(codesSSR).ToArray();
            System.IntPtr p = IndicationService_searchIndicationSSRByCodes(this.vapi, codesSSRArray, codesSSRArray.Length, pageNumber, pageSize);
            if (p != System.IntPtr.Zero) {
                return new Domain.PagedResultOtherIndication(p);
            }
            return null;
        }

        /// <summary>
        /// Wraps the result as an OtherIndication, as SearchOtherIndicationById does, but through
        /// its own native entry point.
        /// </summary>
        public Domain.OtherIndication SearchIndicationSSRById(int indicationSSRId)
        {
            System.IntPtr p = IndicationService_searchIndicationSSRById(this.vapi, indicationSSRId);
            if (p != System.IntPtr.Zero) {
                return new Domain.OtherIndication(p);
            }
            return null;
        }

        public Domain.OtherIndication SearchOtherIndicationById(int otherIndicationId)
        {
            System.IntPtr p = IndicationService_searchOtherIndicationById(this.vapi, otherIndicationId);
            if (p != System.IntPtr.Zero) {
                return new Domain.OtherIndication(p);
            }
            return null;
        }

        public Domain.PagedResultOtherIndication SearchOtherIndicationsByCodes(IEnumerable<string> codes, int pageNumber, int pageSize)
        {
            // Copies the codes the same way as the SSR and LES code searches: order and duplicates
            // are kept, and the array length goes as ncodes.
            string[] codesArray =new List<string>(codes).ToArray();
            System.IntPtr p = IndicationService_searchOtherIndicationsByCodes(this.vapi, codesArray, codesArray.Length, pageNumber, pageSize);
            if (p != System.IntPtr.Zero) {
                return new Domain.PagedResultOtherIndication(p);
            }
            return null;
        }

        /// <summary>
        /// Looks up by pack id and returns a RefundIndicationList, or null for a zero pointer.
        /// </summary>
        public Domain.RefundIndicationList SearchRefundIndicationsByPackId(int packId)
        {
            System.IntPtr p = IndicationService_searchRefundIndicationsByPackId(this.vapi, packId);
            if (p != System.IntPtr.Zero) {
                return new Domain.RefundIndicationList(p);
            }
            return null;
        }
    }
}
