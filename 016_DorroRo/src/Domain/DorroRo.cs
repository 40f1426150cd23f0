/*
 * Exposes native documents, and queries for them, over dorroro.dll. Document wraps one native
 * document pointer and reads its id, name, title, type and URL. DocumentList wraps a native list
 * of documents. DocumentService keeps a native handle set by GetInstance and forwards every query
 * with that handle and an integer id, wrapping the returned pointer in a Document or DocumentList,
 * or returning null when the pointer is zero. GetInstance must run before any query, since until
 * then the handle is IntPtr.Zero. Strings are copied from native ANSI text into new managed
 * strings on each read.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

namespace DorroRo.Domain
{
    public class Document : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern Int32 Document_getId(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Document_getName(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Document_getTitle(IntPtr instance);

        /// <summary>
        /// The native return is marshalled straight into the DocumentType enum as its underlying
        /// integer. A value with no named member still comes through unchanged.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Domain.DocumentType Document_getType(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Document_getURL(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr Document_getUrlAsString(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void Document_release(IntPtr list);

        internal Document(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Releases the native document only while the pointer is non-zero, which is no longer the
        /// case after Dispose.
        /// </summary>
        ~Document()
        {
            if (_pointer != IntPtr.Zero)
            {
                Document_release(_pointer);
            }
        }

        public void Dispose()
        {
            Document_release(_pointer);
            // Zeroing here keeps the finalizer from releasing the same pointer again.
            _pointer = IntPtr.Zero;
        }

        public Int32 Id
        {
            get
            {

                var __returnValue = Document_getId(_pointer);
                return __returnValue;
            }
        }

        public String Name
        {
            get
            {

                var __returnValue = Document_getName(_pointer);
                // PtrToStringAnsi copies the native text, up to its first zero byte, into a new
                // managed string on every read. It returns null when the native pointer is
                // IntPtr.Zero.
                return Marshal.PtrToStringAnsi(__returnValue);
            }
        }

        public String Title
        {
            get
            {

                var __returnValue = Document_getTitle(_pointer);
                // Same conversion as Name, so Title is null, not empty, for a zero pointer.
                return Marshal.PtrToStringAnsi(__returnValue);
            }
        }

        public Domain.DocumentType Type
        {
            get
            {

                var __returnValue = Document_getType(_pointer);
                return __returnValue;
            }
        }

        public Uri URL
        {
            get
            {

                var __returnValue = Document_getURL(_pointer);
                var ___returnValue = Marshal.PtrToStringAnsi(__returnValue);
                // Null and empty text both give a null Uri. Any other text goes to the Uri
                // constructor, which throws UriFormatException when the text is not a valid
                // absolute URI, for example a relative text such as docs/a.pdf.
                if (!string.IsNullOrEmpty(___returnValue))
                    return new Uri(___returnValue);
                return null;
            }
        }

        public String UrlAsString
        {
            get
            {

                // This is a separate native call from URL, and its text is returned unparsed, so
                // reading it never throws UriFormatException.
                var __returnValue = Document_getUrlAsString(_pointer);
                return Marshal.PtrToStringAnsi(__returnValue);
            }
        }

    }
}

namespace DorroRo.Domain
{
    public class DocumentList : AbstractDalverexList<Document>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DocumentList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 DocumentList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void DocumentList_release(IntPtr list);

        /// <summary>
        /// Gives the base list the native item, count and release functions for document lists.
        /// </summary>
        internal DocumentList(IntPtr pointer) : base(pointer, DocumentList_getItem, DocumentList_getCount, DocumentList_release)
        {

        }

        /// <summary>
        /// Wraps one native item pointer as a Document.
        /// </summary>
        internal override Document GetInstance(IntPtr value)
        {
            return new Document(value);
        }
    }
}

namespace DorroRo.Services
{
    /// <summary>
    /// The base is parameterized on this class itself, and GetInstance below returns this same
    /// object.
    /// </summary>
    public class DocumentService : AbstractDalverexService<DocumentService>
    {
        /// <summary>
        /// Native handle passed as the first argument to every query. It stays IntPtr.Zero until
        /// GetInstance stores a value, and this class only stores it and never releases it.
        /// </summary>
        private IntPtr vapi;

        #region PInvoke
        /// <summary>
        /// Every import here takes the stored handle first and returns a pointer. The public
        /// methods below test that pointer against IntPtr.Zero before wrapping it.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getAllDocumentForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getAllDocumentForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getAllDocumentForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getBumForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getBumForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getBumForUcdId(IntPtr vapi, Int32 ucdId);

        /// <summary>
        /// The enum array is passed with its element count beside it, because a marshalled plain
        /// array carries no length of its own.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDocumentsByDocumentTypesForPackId(IntPtr vapi, Domain.DocumentType[] documentTypeList, Int32 ndocumentTypeList, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDocumentsByDocumentTypesForProductId(IntPtr vapi, Domain.DocumentType[] documentTypeList, Int32 ndocumentTypeList, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDocumentsByDocumentTypesForUcdId(IntPtr vapi, Domain.DocumentType[] documentTypeList, Int32 ndocumentTypeList, Int32 UcdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getFitForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getFitForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getFitForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getMonoForPackId(IntPtr vapi, Int32 packId);

        /// <summary>
        /// This is a separate native entry from getMonoForPackId, even though both take an integer
        /// named packId.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getMonoForPackageId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getMonoForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getMonoForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPgrForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPgrForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPgrForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPttForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPttForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getPttForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getVdfForPackId(IntPtr vapi, Int32 packId);

        /// <summary>
        /// This is a separate native entry from getVdfForPackId, with the same integer argument
        /// shape.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getVdfForPackageId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getVdfForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getVdfForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDalverexRcpForPackId(IntPtr vapi, Int32 packId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDalverexRcpForProductId(IntPtr vapi, Int32 productId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_getDalverexRcpForUcdId(IntPtr vapi, Int32 ucdId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_searchByCommonNameGroupId(IntPtr vapi, Int32 commonNameGroupId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DocumentService_searchById(IntPtr vapi, Int32 documentId);

        #endregion

        /// <summary>
        /// Stores the native handle and returns this object, so a single call prepares the service.
        /// Calling it again replaces the handle for every later query.
        /// </summary>
        internal override DocumentService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public Domain.DocumentList GetAllDocumentForPackId(Int32 packId)
        {

            // Every query below follows this pattern: call native code with the stored handle and
            // the id, return null for a zero pointer, and otherwise wrap the pointer in a new
            // DocumentList.
            var __returnValue = DocumentService_getAllDocumentForPackId(vapi, packId);
            // A null result and a list whose count is zero are different outcomes. Native code
            // decides which one it gives, so callers should handle both.
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetAllDocumentForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getAllDocumentForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetAllDocumentForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getAllDocumentForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Same shape as GetAllDocumentForPackId, backed by the Bum native entry for pack ids. The
        /// product and ucd variants follow it.
        /// </summary>
        public Domain.DocumentList GetBumForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getBumForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetBumForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getBumForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetBumForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getBumForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetDocumentsByDocumentTypesForPackId(IEnumerable<Domain.DocumentType> documentTypeList, Int32 packId)
        {
            // Copying into a List and then an array runs the sequence exactly once and fixes its
            // length. A null sequence makes the List constructor throw ArgumentNullException
            // before any native call. For example, two types give a two-element array and a count
            // of 2, while an empty sequence sends a zero-length array and a count of 0.
            var _documentTypeList = new List<Domain.DocumentType>(documentTypeList).ToArray();

            var __returnValue = DocumentService_getDocumentsByDocumentTypesForPackId(vapi, _documentTypeList, _documentTypeList.Length, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetDocumentsByDocumentTypesForProductId(IEnumerable<Domain.DocumentType> documentTypeList, Int32 productId)
        {
            // Same array copy and count as the pack variant, keyed by product id.
            var _documentTypeList = new List<Domain.DocumentType>(documentTypeList).ToArray();

            var __returnValue = DocumentService_getDocumentsByDocumentTypesForProductId(vapi, _documentTypeList, _documentTypeList.Length, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetDocumentsByDocumentTypesForUcdId(IEnumerable<Domain.DocumentType> documentTypeList, Int32 UcdId)
        {
            // Same array copy and count as the pack variant, keyed by UcdId.
            var _documentTypeList = new List<Domain.DocumentType>(documentTypeList).ToArray();

            var __returnValue = DocumentService_getDocumentsByDocumentTypesForUcdId(vapi, _documentTypeList, _documentTypeList.Length, UcdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// List query backed by the Fit native entry for pack ids, following the same null-or-list
        /// pattern.
        /// </summary>
        public Domain.DocumentList GetFitForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getFitForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetFitForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getFitForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetFitForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getFitForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Unlike the list queries, the Mono queries return one Document or null rather than a
        /// DocumentList.
        /// </summary>
        public Domain.Document GetMonoForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getMonoForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        /// <summary>
        /// Calls its own native entry, distinct from GetMonoForPackId, and passes the integer
        /// through unchanged.
        /// </summary>
        public Domain.Document GetMonoForPackageId(Int32 packId)
        {

            var __returnValue = DocumentService_getMonoForPackageId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        public Domain.Document GetMonoForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getMonoForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        public Domain.Document GetMonoForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getMonoForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        /// <summary>
        /// Pgr list query for pack ids, with a zero pointer turned into null.
        /// </summary>
        public Domain.DocumentList GetPgrForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getPgrForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetPgrForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getPgrForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetPgrForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getPgrForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Ptt list query for pack ids, wrapped the same way as the other list queries.
        /// </summary>
        public Domain.DocumentList GetPttForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getPttForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetPttForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getPttForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetPttForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getPttForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Like Mono, the Vdf queries return a single Document, or null for a zero pointer.
        /// </summary>
        public Domain.Document GetVdfForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getVdfForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        /// <summary>
        /// Uses the getVdfForPackageId entry, not getVdfForPackId, with the same integer argument.
        /// </summary>
        public Domain.Document GetVdfForPackageId(Int32 packId)
        {

            var __returnValue = DocumentService_getVdfForPackageId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        public Domain.Document GetVdfForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getVdfForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        public Domain.Document GetVdfForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getVdfForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

        /// <summary>
        /// The DalverexRcp queries return lists and follow the same null-for-zero rule as the other
        /// list queries.
        /// </summary>
        public Domain.DocumentList GetDalverexRcpForPackId(Int32 packId)
        {

            var __returnValue = DocumentService_getDalverexRcpForPackId(vapi, packId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetDalverexRcpForProductId(Int32 productId)
        {

            var __returnValue = DocumentService_getDalverexRcpForProductId(vapi, productId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        public Domain.DocumentList GetDalverexRcpForUcdId(Int32 ucdId)
        {

            var __returnValue = DocumentService_getDalverexRcpForUcdId(vapi, ucdId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Takes a common name group id instead of a pack, product or ucd id, and returns a list.
        /// </summary>
        public Domain.DocumentList SearchByCommonNameGroupId(Int32 commonNameGroupId)
        {

            var __returnValue = DocumentService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.DocumentList(__returnValue);
        }

        /// <summary>
        /// Returns a single Document for one document id. Each call yields a new wrapper with its
        /// own Dispose and finalizer.
        /// </summary>
        public Domain.Document SearchById(Int32 documentId)
        {

            var __returnValue = DocumentService_searchById(vapi, documentId);
            if (__returnValue == IntPtr.Zero)
                return null;
            return new Domain.Document(__returnValue);
        }

    } // DocumentService
} // DorroRo.Services
