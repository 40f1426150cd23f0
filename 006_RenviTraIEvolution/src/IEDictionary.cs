using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{

    /// <summary>
    /// Represents a crossplatform dictionary which can be used to manage settings for thumbnail rendering command etc.
    /// </summary>
    public class IEDictionary : IDisposable
    {
        /// <summary>
        /// Dump format
        /// </summary>
        public enum ParserLang 
        {
            /// <summary>Javascript Object Notation (JSON) format</summary>
            JSON = 0,
            /// <summary>eXtended Markup Language (XML) format</summary>
            XML = 1
        };
        /// <summary>
        /// A nonzero handle may be owned or borrowed; allocated records which, and only owned
        /// handles are destroyed.
        /// </summary>
        ulong dictHandler;
        bool allocated;

        /// <summary>
        /// Wraps a handle owned by the engine or by another dictionary. Disposing this wrapper
        /// never destroys it.
        /// </summary>
        internal IEDictionary(ulong dictHandler_)
        {
            dictHandler = dictHandler_;
            allocated = false;
        }

        /// <summary>
        /// Creates a new allocated dictionary
        /// </summary>
        /// <param name="caseSensitive">true if this dictionary is case sensitive.</param>
        public IEDictionary(Boolean caseSensitive = false)
        {
            dictHandler = TIEDictionary.TIEDictionaryCreate(caseSensitive);
            allocated = true;
        }


        /// <summary>
        /// Detaches the current dictionary handle
        /// </summary>
        public void Detatch()
        {
            // After detaching, Dispose and the finalizer leave the handle alive, so the native
            // side or another owner must free it.
            allocated = false;
        }

        /// <summary>
        /// Destroys the allocated resources
        /// </summary>
        public void Dispose()
        {
            CleanUp();
            GC.SuppressFinalize(this);
        }
        ~IEDictionary()
        {
            CleanUp();
        }

        void CleanUp()
        {
            // Destroys only owned, live handles, so Dispose followed by finalization is harmless.
            if (allocated && dictHandler != 0)
            {
                TIEDictionary.TIEDictionaryDestroy(dictHandler);
                dictHandler = 0;
                allocated = false;
            }
        }

        /// <summary>
        /// Erases all internal data.
        /// </summary>
        public void Clear()
        {
            TIEDictionary.TIEDictionaryClear(dictHandler);
        }
        /// <summary>
        /// Inserts a Double value into the dictionary
        /// </summary>
        public void Insert(String key, Double value)
        {
            TIEDictionary.TIEDictionaryInsertDouble(dictHandler, key, value);
        }
        /// <summary>
        /// Returns the number of items in the dictionary.
        /// </summary>
        public int Count
        {
            get { return TIEDictionary.TIEDictionaryCount(dictHandler); }
        }

        /// <summary>
        /// Returns a string represting a dump of the the dictionary in JSON or XML format. 
        /// </summary>
        /// <param name="dumpType">Format of the dump (JSON or XML)</param>
        public String Dump(ParserLang dumpType)
        {
            // The native dump is UTF-16 text that is copied and then freed.
            IntPtr ptr = TIEDictionary.TIEDictionaryDump(dictHandler, (int)dumpType);
            String str = Marshal.PtrToStringUni(ptr);
            TImageEnViewContainer.IEFreeMem(ptr);
            return str;
        }


        /// <summary>
        /// Removes the item with the given key.
        /// </summary>
        /// <param name="freeValue">if true then the value is freed if it's possible</param>
        public Boolean Erase(String key, Boolean freeValue = true)
        {
            return TIEDictionary.TIEDictionaryErase(dictHandler, key, freeValue);
        }

        
        /// <summary>
        /// Checks if an item with the given key exists in the dictionary.
        /// </summary>
        /// <param name="key">The key of the value to reads</param>
        /// <param name="recursive">Whether to look at sub dictionaries</param>
        /// <returns>True if key exists</returns>
        public Boolean HasKey(String key, Boolean recursive = true)
        {
            return TIEDictionary.TIEDictionaryHasKey(dictHandler, key, recursive);
        }

        /// <summary>
        /// Reads a boolean value from a dictionary
        /// </summary>
        /// <param name="key">The key of the value to read</param>
        /// <param name="recursive">Where to look into the sub dictionaries</param>
        /// <returns> a boolean value or false if an errore occours</returns>
        public Boolean GetBoolean(String key, Boolean recursive = true)
        {
            return TIEDictionary.TIEDictionaryGetBoolean(dictHandler, key, recursive);
        }

        /// <summary>
        /// Reads a dictionary  from a dictionary. The returned dictionary must not be Dispose() e because the pointer is not duplicated.
        /// </summary>
        /// <param name="key">The key of the dictionary to read</param>
        /// <param name="recursive">Where to look into the sub dictionaries</param>
        /// <returns> a dictionary wrapping the stored one</returns>
        public IEDictionary GetDictionary(String key, Boolean recursive = true)
        {
            // The result is a borrowed wrapper with allocated false, so disposing it does not free
            // the nested dictionary.
            return new IEDictionary(TIEDictionary.TIEDictionaryGetDictionary(dictHandler, key, recursive));
        }

        /// <summary>
        /// Reads a double value from a dictionary
        /// </summary>
        /// <param name="key">The key of the value to read</param>
        /// <param name="recursive">Where to look into the sub dictionaries</param>
        /// <returns> a Double value or 0 if an errore occours</returns>
        public Double GetDouble(String key, Boolean recursive = true)
        {
            return TIEDictionary.TIEDictionaryGetDouble(dictHandler, key, recursive);
        }

        /// <summary>
        /// Reads an Int value from a dictionary
        /// </summary>
        /// <param name="key">The key of the value to read</param>
        /// <param name="recursive">Where to look into the sub dictionaries</param>
        /// <returns> a Int value or 0 if an errore occours</returns>
        public int GetInteger(String key, Boolean recursive = true)
        {
            return TIEDictionary.TIEDictionaryGetInteger(dictHandler, key, recursive);
        }

        /// <summary>
        /// Reads a string value from a dictionary
        /// </summary>
        /// <param name="key">The key of the value to read</param>
        /// <param name="recursive">Where to look into the sub dictionaries</param>
        /// <returns> a string value or empty if an errore occours</returns>
        public String GetString(String key, Boolean recursive = true)
        {
            // The native string is freed after the copy; on error the doc says it is empty.
            IntPtr ptr = TIEDictionary.TIEDictionaryGetString(dictHandler, key, recursive);
            String str = Marshal.PtrToStringUni(ptr);
            TImageEnViewContainer.IEFreeMem(ptr);
            return str;
        }
        /// <summary>
        /// Inserts a String value into the dictionary
        /// </summary>
        public void Insert(String key, String value)
        {
            TIEDictionary.TIEDictionaryInsertString(dictHandler, key, value);
        }

        /// <summary>
        /// Inserts an Int value into the dictionary
        /// </summary>
        public void Insert(String key, int value)
        {
            TIEDictionary.TIEDictionaryInsertInteger(dictHandler, key, value);
        }

        /// <summary>
        /// Inserts a Boolean value into the dictionary
        /// </summary>
        public void Insert(String key, bool value)
        {
            TIEDictionary.TIEDictionaryInsertBoolean(dictHandler, key, value);
        }

        /// <summary>
        /// Inserts a Dictionary value into the current dictionary
        /// </summary>
        public void Insert(String key, IEDictionary value)
        {
            // Only the raw handle is passed. Ownership of value's dictionary after insertion is
            // decided natively, and value still destroys it on Dispose unless Detatch is called.
            TIEDictionary.TIEDictionaryInsertDictionary(dictHandler, key, value.dictHandler);
        }

        /// <summary>
        /// Checks whether if a dictionary is empty.
        /// </summary>
        /// <returns>True is dictionary is empty</returns>
        public Boolean IsEmpty()
        {
            return TIEDictionary.TIEDictionaryIsEmpty(dictHandler);
        }


        /// <summary>
        /// Parses the given text placing the data in the provided dictionary. Note: does not clear the target dictionary.
        /// </summary>
        /// <param name="text">Text string to parse</param>
        /// <returns>True if the text is successfullly parsed</returns>
        public Boolean Parse(String text)
        {
            return TIEDictionary.TIEDictionaryParse(dictHandler, text);
        }

    }
}
