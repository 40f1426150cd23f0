using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Represents a tags handler (TIETagsHandler) accessible by readMeta, metaDataList (TImageEnIO) or readTags (TImageEn).
    /// </summary>
    public class IETagsHandler
	{
		/// <summary>
		/// Borrowed native handle: this class never creates or destroys it, so the owner must keep
		/// it alive while this wrapper is in use.
		/// </summary>
		ulong htagsHandler;
		internal IETagsHandler(ulong HtagsHandler) {
			htagsHandler = HtagsHandler;
		}

        /// <summary>
        /// Gets the address of the tags data.
        /// </summary>
        /// <returns>Data pointer.</returns>
        public IntPtr GetDataPointer(){
			// The pointer refers to native memory owned by the handler and is not freed here.
			return TIETagsHandler.TIETagsHandlerGetDataPointer(htagsHandler);
		}

        /// <summary>
        /// Gets the length of the tags data.
        /// </summary>
        /// <returns>Length of the data in bytes.</returns>
        public int GetDataLength() {
			return TIETagsHandler.TIETagsHandlerGetDataLength(htagsHandler);
		}

        /// <summary>
        /// Updates the internal tags dictionary.
        /// </summary>
        public void Update() {
			TIETagsHandler.TIETagsHandlerUpdate(htagsHandler);
		}

        /// <summary>
        /// Checks if the specified tag exists.
        /// </summary>
        /// <param name="tag">tag</param>
        /// <returns>True if tagsHandler contains the specified tag.</returns>
        public bool TagExists(int tag) {
			return TIETagsHandler.TIETagsHandlerTagExists(htagsHandler, tag);
		}

        /// <summary>
        /// Gets the length of the specified tag.
        /// </summary>
        /// <param name="tag">tag</param>
        /// <returns>Length of the tag specific to the type of the tag.</returns>
        public int TagLength(int tag) {
			return TIETagsHandler.TIETagsHandlerTagLength(htagsHandler, tag);
		}
		
		// Tags Data

        /// <summary>
        /// Gets an Integer value of a tag.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <returns>Value.</returns>
        public int GetInteger(int tag) {
			return TIETagsHandler.TIETagsHandlerGetInteger(htagsHandler, tag);
		}

        /// <summary>
        /// Gets an Integer value of a tag at an index (for multiple value tag).
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <param name="index">Zero based index.</param>
        /// <returns>Value.</returns>
        public int GetIntegerIndexed(int tag, int index) {
			return TIETagsHandler.TIETagsHandlerGetIntegerIndexed(htagsHandler, tag, index);
		}

        /// <summary>
        /// Gets double value of a tag.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <returns>Value.</returns>
        public double GetRational(int tag) {
			return TIETagsHandler.TIETagsHandlerGetRational(htagsHandler, tag);
		}

        /// <summary>
        /// Gets double value of a tag at an index (for multiple value tag).
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <param name="index">Zero based index.</param>
        /// <returns>Value.</returns>
        public double GetRationalIndexed(int tag, int index) {
			return TIETagsHandler.TIETagsHandlerGetRationalIndexed(htagsHandler, tag, index);
		}

        /// <summary>
        /// Gets the raw data of a tag.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <returns>Pointer to the tag data.</returns>
        public IntPtr GetRawTagData(int tag) {
			// The raw pointer is not freed by this wrapper, unlike the pointers returned by
			// GetString.
			return TIETagsHandler.TIETagsHandlerGetRawTagData(htagsHandler, tag);
		}

        /// <summary>
        /// Gets a string value of a tag.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <returns>String.</returns>
        public String GetString(int tag) {
			// The engine allocates the string; it is copied, then released with IEFreeMem.
			IntPtr ptr = TIETagsHandler.TIETagsHandlerGetString(htagsHandler, tag);
			String A = Marshal.PtrToStringUni(ptr);
			TImageEnViewContainer.IEFreeMem(ptr);
			return A;
		}

        /// <summary>
        /// Gets the "lite" version of the string value of a tag.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <returns>Short string.</returns>
        public String GetStringMini(int tag) {
			// The native side fills a fixed 32-byte buffer, and the text ends at the first zero
			// byte. If there is no zero, all 32 bytes become characters.
			byte[] buffer = new byte[32];
			TIETagsHandler.TIETagsHandlerGetMiniString(htagsHandler, tag, buffer);
			return IEUtils.CreateStringFromByte(buffer);
        }

	}
}
