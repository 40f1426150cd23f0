using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Represents a TIFF Handler: a low level interface to access and modify TIFF files and streams.
    /// </summary>
	public class IETIFFHandler{

		/// <summary>
		/// Native handle owned by this instance; it is destroyed only by the finalizer, and the
		/// class has no Dispose.
		/// </summary>
		internal ulong tiffhan;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
		public IETIFFHandler() {
			tiffhan = TImageEnTIFFHandler.TIETIFFHandlerCreate();
		}
		~IETIFFHandler(){
			// The handle is released on the finalizer thread, whenever the GC collects this
			// object.
			TImageEnTIFFHandler.TIETIFFHandlerDestroy(tiffhan);
		}

        /// <deprecated>Use Read(stream) variant instead</deprecated>
        public bool Read(String fileName){
			return TImageEnTIFFHandler.TIETIFFHandlerReadFile(tiffhan, fileName);
		}

        /// <summary>
        /// Read a TIFF file.
        /// </summary>
        /// <param name="stream">Stream with the TIFF to read</param>
        /// <returns>TRUE on success, FALSE on error.</returns>
		public bool Read(Stream stream) {
            // The stream wrapper exists only for the length of the native call. It is disposed
            // right after, so the engine must not keep the stream beyond the call.
            var tiffstream = new TIEXStream(stream);
            bool res = TImageEnTIFFHandler.TIETIFFHandlerReadStream(tiffhan, tiffstream.delphistream);
            // Dispose is skipped if the native call throws; the finalizer then frees the handle
            // later.
            tiffstream.Dispose();
            return res;
		}

        /// <deprecated>Use Write(stream) variant instead</deprecated>
        public void Write(String fileName){
			// Page -1 writes all pages; the same convention is used by the Stream overload below.
			TImageEnTIFFHandler.TIETIFFHandlerWriteFile(tiffhan, fileName, -1);
		}

        /// <deprecated>Use Write(stream) variant instead</deprecated>
        public void Write(String fileName, int page) {
			TImageEnTIFFHandler.TIETIFFHandlerWriteFile(tiffhan, fileName, page);
		}

        /// <summary>
        /// Creates a TIFF from the current data and saves in the specified stream.
        /// </summary>
        /// <param name="stream">Stream for the TIFF to write</param>
		public void Write(Stream stream) {
            var tiffstream = new TIEXStream(stream);
            // Page -1 asks for every page to be written.
            TImageEnTIFFHandler.TIETIFFHandlerWriteStream(tiffhan, tiffstream.delphistream, -1);
            tiffstream.Dispose();
		}

        /// <summary>
        /// Creates a TIFF from the current data and saves only the specified page in the specified stream.
        /// </summary>
        /// <param name="stream">Stream for the TIFF to write</param>
        /// <param name="page">page index</param>
        public void Write(Stream stream, int page) {
            var tiffstream = new TIEXStream(stream);
            TImageEnTIFFHandler.TIETIFFHandlerWriteStream(tiffhan, tiffstream.delphistream, page);
            tiffstream.Dispose();
		}

        /// <summary>
        /// Free the current data.
        /// </summary>
		public void FreeData(){
			TImageEnTIFFHandler.TIETIFFHandlerFreeData(tiffhan);
		}

        /// <summary>
        /// Returns the number of tags in the specified page.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <returns>number of tags in the specified page.</returns>
		public int GetTagsCount(int pageIndex){
			return TImageEnTIFFHandler.TIETIFFHandlerGetTagsCount(tiffhan, pageIndex);
		}

        /// <summary>
        /// Returns the number of pages in the current data.
        /// </summary>
        /// <returns>number of pages in the current data. If zero returned the data has is empty.</returns>
		public int GetPagesCount(){
			return TImageEnTIFFHandler.TIETIFFHandlerGetPagesCount(tiffhan);
		}

        /// <summary>
        /// Returns the code of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        public int GetTagCode(int pageIndex, int tagIndex){
			return TImageEnTIFFHandler.TIETIFFHandlerGetTagCode(tiffhan, pageIndex, tagIndex);
		}

        /// <summary>
        /// Returns the data type of the specified tag.
        /// Depending on the data type, the value can be integer (Byte, SByte, Short, SShort, Long, SLong), floating point (Rational, SRational, Float, Double) or string (Ascii).
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>data type of the tag value</returns>
        public IETagType GetTagType(int pageIndex, int tagIndex){
			// The native integer is cast straight to IETagType; a value with no matching member
			// passes through unchecked.
			return (IETagType)TImageEnTIFFHandler.TIETIFFHandlerGetTagType(tiffhan, pageIndex, tagIndex);
		}

        /// <summary>
        /// Gets the number of elements of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>number of elements for the specified tag</returns>
        public int GetTagLength(int pageIndex, int tagIndex){
			return TImageEnTIFFHandler.TIETIFFHandlerGetTagLength(tiffhan, pageIndex, tagIndex);
		}

        /// <summary>
        /// Find a tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <returns>index of the required tag or -1 if the tag has not been found</returns>
        public int FindTag(int pageIndex, int tagCode) {
			return TImageEnTIFFHandler.TIETIFFHandlerFindTag(tiffhan, pageIndex, tagCode);
		}

        /// <summary>
        /// Deletes the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        public void DeleteTag(int pageIndex, int tagIndex){
			TImageEnTIFFHandler.TIETIFFHandlerDeleteTag(tiffhan, pageIndex, tagIndex);
		}

        /// <summary>
        /// Returns the description of a tag
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>description of the tag</returns>
        public String GetTagDescription(int pageIndex, int tagIndex) {
			IntPtr ptr = TImageEnTIFFHandler.TIETIFFHandlerGetTagDescription(tiffhan, pageIndex, tagIndex);
            // The native string is UTF-16 and owned by the engine, so it is copied into a managed
            // string before IEFreeMem releases it. Reading ptr after the free would be invalid.
            string res = Marshal.PtrToStringUni(ptr);
            TImageEnViewContainer.IEFreeMem(ptr);
            return res;
		}

        /// <summary>
        /// Gets an integer type element of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <param name="arrayIndex">array item index. Type GetTagLength(pageIndex, tagIndex) to know the number of elements of the tag.</param>
        /// <returns>the selected element of the tag</returns>
        public int GetInteger(int pageIndex, int tagIndex, int arrayIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerGetInteger(tiffhan, pageIndex, tagIndex, arrayIndex);
		}
        /// <summary>
        /// Gets the first integer type element of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>the first element of the tag</returns>
        public int GetInteger(int pageIndex, int tagIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerGetInteger(tiffhan, pageIndex, tagIndex, 0);
		}

        /// <summary>
        /// Gets a string type element of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>the value of the tag</returns>
        public String GetString(int pageIndex, int tagIndex) {
			// Same copy-then-free rule as for the tag description.
			IntPtr ptr = TImageEnTIFFHandler.TIETIFFHandlerGetString(tiffhan, pageIndex, tagIndex);
			String A = Marshal.PtrToStringUni(ptr);
			TImageEnViewContainer.IEFreeMem(ptr);
			return A;
		}

        /// <summary>
        /// Gets a floating point type element of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <param name="arrayIndex">array item index. Type GetTagLength(pageIndex, tagIndex) to know the number of elements of the tag.</param>
        /// <returns>the selected element of the tag</returns>
        public double GetFloat(int pageIndex, int tagIndex, int arrayIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerGetFloat(tiffhan, pageIndex, tagIndex, arrayIndex);
		}

        /// <summary>
        /// Gets the first floating point type element of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>the first element of the tag</returns>
        public double GetFloat(int pageIndex, int tagIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerGetFloat(tiffhan, pageIndex, tagIndex, 0);
		}

        /// <summary>
        /// Returns the value of the specified tag as string.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>value of the specified tag as string</returns>
        public String GetValueAsString(int pageIndex, int tagIndex) {
			// Ascii tags are returned whole; numeric tags are listed element by element below.
			if (GetTagType(pageIndex, tagIndex) == IETagType.Ascii)
				return GetString(pageIndex, tagIndex);
			String s = "";
			int len = GetTagLength(pageIndex, tagIndex);
			// At most 100 elements are printed. For a tag of 250 elements the result is "v0, ...,
			// v99..." with "..." marking the cut.
			int l = (len < 100 ? len : 100);
			for(int i = 0; i < l; i++){
				// The type is queried again on every pass although it cannot change inside this
				// loop; each query is a native call.
				switch (GetTagType(pageIndex, tagIndex)){
					case IETagType.Byte:
					case IETagType.Short:
					case IETagType.Long:
					case IETagType.SByte:
					// Undefined is read as integers, so raw byte tags print as decimal numbers.
					case IETagType.Undefined:
					case IETagType.SShort:
					case IETagType.SLong:
						s += GetInteger(pageIndex, tagIndex, i);
						break;
					// Every other type, such as Rational, Float or Double, is read as a double.
					default: 
						s += GetFloat(pageIndex, tagIndex, i);
						break;
				}
				// The separator goes between items only, never after the last one shown.
				if (i < l - 1)
					s += ", ";
			}
			if (l < len)
				s += "...";
			return s;
		}

        /// <summary>
        /// Changes or adds an integer tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="tagType">tag type</param>
        /// <param name="val">integer value</param>
        public void SetInteger(int pageIndex, int tagCode, IETagType tagType, int val) {
			TImageEnTIFFHandler.TIETIFFHandlerSetInteger(tiffhan, pageIndex, tagCode, (int)tagType, val);
		}

        /// <summary>
        /// Changes or adds an integer tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="val">integer value</param>
        public void SetInteger(int pageIndex, int tagCode, int val) {
			// Picks the smallest unsigned type that holds val: 200 becomes Byte, 1000 becomes
			// Short, 70000 stays Long.
			IETagType tagType = IETagType.Long;
			// Any negative val fails both masks, because its high bits are set; -5 therefore
			// becomes SLong.
			if ((val & 0xFF) == val)
				tagType = IETagType.Byte;
			else if ((val & 0xFFFF) == val)
				tagType = IETagType.Short;
			else if (val < 0)
				tagType = IETagType.SLong;
			TImageEnTIFFHandler.TIETIFFHandlerSetInteger(tiffhan, pageIndex, tagCode, (int)tagType, val);
		}

        /// <summary>
        /// Changes or adds a string tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="val">string value</param>
        public void SetString(int pageIndex, int tagCode, String val) {
			TImageEnTIFFHandler.TIETIFFHandlerSetString(tiffhan, pageIndex, tagCode, (int)IETagType.Ascii, val);
		}

        /// <summary>
        /// Changes or adds a floating point tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="tagType">tag type</param>
        /// <param name="val">floating point value</param>
        public void SetFloat(int pageIndex, int tagCode, IETagType tagType, double val) {
			TImageEnTIFFHandler.TIETIFFHandlerSetFloat(tiffhan, pageIndex, tagCode, (int)tagType, val);
		}
        /// <summary>
        /// Changes or adds a floating point tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="val">floating point value</param>
        public void SetFloat(int pageIndex, int tagCode, double val) {
			// Without an explicit type, floats are always stored as Double.
			TImageEnTIFFHandler.TIETIFFHandlerSetFloat(tiffhan, pageIndex, tagCode, (int)IETagType.Double, val);
		}

        /// <summary>
        /// Changes or adds a tag specifing the data as string.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagCode">tag code</param>
        /// <param name="tagType">tag type</param>
        /// <param name="val">value of the tag as string</param>
        public void SetValueAsString(int pageIndex, int tagCode, IETagType tagType, String val) {
			switch (tagType){
				case IETagType.Ascii:
					SetString(pageIndex, tagCode, val);
					break;
				case IETagType.Byte:
				case IETagType.Short:
				case IETagType.Long:
				case IETagType.SByte:
				case IETagType.Undefined:
				case IETagType.SShort:
				case IETagType.SLong:
					// The explicit-type SetInteger overload is used here, so the caller's type is
					// kept and the size-picking rule is skipped.
					SetInteger(pageIndex, tagCode, tagType, Convert.ToInt32(val));
					break;
				default:
					SetFloat(pageIndex, tagCode, tagType, Convert.ToDouble(val));
					break;
			}
		}

        /// <summary>
        /// Deletes a page.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        public void DeletePage(int pageIndex) {
			TImageEnTIFFHandler.TIETIFFHandlerDeletePage(tiffhan, pageIndex);
		}

        /// <summary>
        /// Inserts a page of a multipage TIFF at the specified position.
        /// </summary>
        /// <param name="stream">Stream with the TIFF to read and insert</param>
        /// <param name="pageIndex">page index</param>
        /// <returns>true on success</returns>
        public bool InsertTIFF(Stream stream, int pageIndex) {
            var tiffstream = new TIEXStream(stream);
            bool res = TImageEnTIFFHandler.TIETIFFHandlerInsertTIFFStream(tiffhan, tiffstream.delphistream, pageIndex);
            tiffstream.Dispose();
            return res;
        }

        /// <summary>
        /// Inserts a page of a multipage TIFF at the specified position.
        /// </summary>
        /// <param name="fileName">path of the TIFF to read and insert</param>
        /// <param name="pageIndex">page index</param>
        /// <returns>true on success</returns>
        public bool InsertTIFF(String fileName, int pageIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerInsertTIFFFile(tiffhan, fileName, pageIndex);
		}

        /// <summary>
        /// Inserts a page of a multipage TIFF at the specified position.
        /// </summary>
        /// <param name="fileName">path of the single/multipage TIFF to read</param>
        /// <param name="pageIndex">Desired index in the destination TIFF.</param>
        /// <returns>true on success</returns>
        public bool InsertPage(String fileName, int pageIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerInsertPageAsFile(tiffhan, fileName, pageIndex);
		}

        /// <summary>
        /// Inserts a page of a multipage TIFF at the specified position.
        /// </summary>
        /// <param name="stream">Stream of the single/multipage TIFF to read</param>
        /// <param name="pageIndex">Desired index in the destination TIFF.</param>
        /// <returns>true on success</returns>
        public bool InsertPage(Stream stream, int pageIndex) {
            var tiffstream = new TIEXStream(stream);
            bool res = TImageEnTIFFHandler.TIETIFFHandlerInsertPageAsStream(tiffhan, tiffstream.delphistream, pageIndex);
            tiffstream.Dispose();
            return res;
		}

        /// <summary>
        /// Inserts a page of a multipage TIFF at the specified position.
        /// </summary>
        /// <param name="image">Image to insert in the destination TIFF.</param>
        /// <param name="pageIndex">Desired index in the destination TIFF.</param>
        /// <returns>true on success</returns>
        public bool InsertPage(IEImage image, int pageIndex){
			// The image is passed by its native view handle; only that handle crosses into the
			// engine.
			return TImageEnTIFFHandler.TIETIFFHandlerInsertPageAsImage(tiffhan, image.hview, pageIndex);
		}

        /// <summary>
        /// Gets the length in bytes of the specified tag.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <returns>length in bytes</returns>
        public int GetTagLengthInBytes(int pageIndex, int tagIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerGetTagLengthInBytes(tiffhan, pageIndex, tagIndex);
		}

        /// <summary>
        /// Changes a tag code.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">index of the tag to modify</param>
        /// <param name="newCode">desired tag code</param>
        public void SetTagCode(int pageIndex, int tagIndex, int newCode) {
			TImageEnTIFFHandler.TIETIFFHandlerChangeTagCode(tiffhan, pageIndex, tagIndex, newCode);
		}

        /// <summary>
        /// Saves the specified tag in a file.
        /// </summary>
        /// <param name="pageIndex">page index</param>
        /// <param name="tagIndex">tag index</param>
        /// <param name="fileName">path of the file to save</param>
        public void SaveTag(int pageIndex, int tagIndex, String fileName) {
			TImageEnTIFFHandler.TIETIFFHandlerSaveTagToFile(tiffhan, pageIndex, tagIndex, fileName);
		}

        /// <summary>
        /// Moves a page.
        /// </summary>
        /// <param name="curIndex">source page index</param>
        /// <param name="newIndex">destination page index</param>
        public void MovePage(int curIndex, int newIndex) {
			TImageEnTIFFHandler.TIETIFFHandlerMovePage(tiffhan, curIndex, newIndex);
		}

        /// <summary>
        /// Inverts the position of two pages.
        /// </summary>
        /// <param name="index1">page index</param>
        /// <param name="index2">another page index</param>
        public void ExchangePage(int index1, int index2) {
			TImageEnTIFFHandler.TIETIFFHandlerExchangePage(tiffhan, index1, index2);
		}

        /// <summary>
        /// True for Intel (II) format, false for Motorola (MM) format.
        /// </summary>
        public bool LittleEndian {
			get {
				return TImageEnTIFFHandler.TIETIFFHandlerLittleEndian(tiffhan);
			}
		}

        /// <summary>
        /// Version number. Set it to 42 or 43 to use regular/BigTIFF format.
        /// </summary>
        public int Version {
			get {
				// The getter calls the same native entry with the set flag false, so the passed
				// value 0 is ignored.
				return TImageEnTIFFHandler.TIETIFFHandlerVersion(tiffhan, false, 0);
			}
			set {
				TImageEnTIFFHandler.TIETIFFHandlerVersion(tiffhan, true, value);
			}
		}

        /// <summary>
        /// Inserts a new empty page.
        /// </summary>
        /// <param name="pageIndex">Desired index of the new page in the destination TIFF.</param>
        /// <remarks>The new page is blank but you should add the required tags manually or by using insertPage function</remarks>
        /// <returns>Index of the new page</returns>
    	public int InsertPage(int pageIndex) {
			return TImageEnTIFFHandler.TIETIFFHandlerInsertPage1(tiffhan, pageIndex);
		}

        /// <summary>
        /// Inserts a new empty page copying tags from the specified page index of another TIFFHandler.
        /// </summary>
        /// <param name="pageIndex">Desired index of the new page in the destination TIFF.</param>
        /// <param name="sourceHandler">Another TIFFHandler</param>
        /// <param name="sourcePage">Specifies the source page from which picking tags.</param>
        /// <returns>Index of the new page</returns>
    	public int InsertPage(int pageIndex, IETIFFHandler sourceHandler, int sourcePage) {
			// The source handler's native handle is read directly, so sourceHandler must not be
			// null and must still be alive.
			return TImageEnTIFFHandler.TIETIFFHandlerInsertPage2(tiffhan, pageIndex, sourceHandler.tiffhan, sourcePage);
		}

        /// <summary>
        /// Copies a tag from another TIFF handler.
        /// </summary>
        /// <param name="srcPageIndex">Source page index</param>
        /// <param name="srcTagIndex">Source tag index</param>
        /// <param name="source">Another TIFFHandler</param>
        /// <param name="dstPageIndex">Desdination page index</param>
        public void CopyTag(int srcPageIndex, int srcTagIndex, IETIFFHandler source, int dstPageIndex) {
			// Note the parameter order: the source page and tag indexes come first, and
			// dstPageIndex refers to this handler.
			TImageEnTIFFHandler.TIETIFFHandlerCopyTag(tiffhan, srcPageIndex, srcTagIndex, source.tiffhan, dstPageIndex);
		}
	}

}
