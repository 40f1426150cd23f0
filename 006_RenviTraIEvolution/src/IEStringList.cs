using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Represents a simple string list, used on option list (TImageEn.Attract.List), dependencies list (TImageEn.MultiImage.DependsOn), whole image file list (TImageEnMIO.Files.List), etc.
    /// </summary>
    public class IEStringList
    {
        /// <summary>
        /// Wraps an existing handle, yet the finalizer below destroys it all the same.
        /// </summary>
        internal IEStringList(ulong handle_)
        {
            handle = handle_;
        }

        /// <summary>
        /// This handle is destroyed by the finalizer whatever way it was obtained.
        /// </summary>
        ulong handle;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IEStringList()
        {
            handle = TStringList.TStringListCreate();
        }
        ~IEStringList()
        {
            // Runs on the finalizer thread whenever the GC collects this object, including for
            // lists built from an internal handle.
            TStringList.TStringListDestroy(handle);
        }

        internal ulong GetHandle()
        {
            return handle;
        }

        /// <summary>
        /// Returns the number of items in this object.
        /// </summary>
        public int Count
        {
            get
            {
                return TStringList.TStringListCount(handle);
            }
        }

        /// <summary>
        /// Gets/sets the string at the given index.
        /// </summary>
        public String this[int index]
        {
            get
            {
                // One native entry serves both get and set; on get, the empty string is a
                // placeholder that is not used.
                IntPtr rptr = TStringList.TStringListGetSet(handle, false /* get method */, index, "");
                String str = System.Runtime.InteropServices.Marshal.PtrToStringUni(rptr);
                // The returned text is engine-allocated and must be freed after the copy.
                TImageEnViewContainer.IEFreeMem(rptr);
                return str;
            }
            set
            {
                TStringList.TStringListGetSet(handle, true /* set method */, index, value);
            }
        }

        /// <summary>
        /// Clears the list.
        /// </summary>
        public void Clear()
        {
            TStringList.TStringListClear(handle);
        }

        /// <summary>
        /// Adds an item.
        /// </summary>
        /// <param name="value">The item to add</param>
        /// <returns>Returns the index of the new item</returns>
        public int Add(String value)
        {
            return TStringList.TStringListAdd(handle, value);
        }

        /// <summary>
        /// Deletes an item.
        /// </summary>
        /// <param name="index">Index in the list of the item to delete.</param>
        public void Delete(int index)
        {
            TStringList.TStringListDelete(handle, index);
        }

        /// <summary>
        /// Searches an item.
        /// </summary>
        /// <param name="value">Item value containing the text to search</param>
        /// <returns>Returns the index in the list of the ffound item, else -1</returns>
        public int IndexOf(String value)
        {
            return TStringList.TStringListIndexOf(handle, value);
        }

        /// <summary>
        /// Inserts an item at the specified position.
        /// </summary>
        /// <param name="index">Index at which the item will be inserted.</param>
        /// <param name="value">Item string to insert</param>
        public void Insert(int index, String value)
        {
            TStringList.TStringListInsert(handle, index, value);
        }

        /// <summary>
        /// True if the list is sorted.
        /// </summary>
        public bool Sorted
        {
            get
            {
                // On get, the third argument is a placeholder; only the flag selects the
                // direction.
                return TStringList.TStringListSorted(handle, false /* get method */, false);
            }
            set
            {
                TStringList.TStringListSorted(handle, true /* set method */, value);
            }
        }

        /// <summary>
        /// True if the case of the items text is taken into account.
        /// </summary>
        public bool CaseSensitive
        {
            get
            {
                return TStringList.TStringListCaseSensitive(handle, false /* get method */, false);
            }
            set
            {
                TStringList.TStringListCaseSensitive(handle, true /* set method */, value);
            }
        }
    }
}
