/*
 * Declares iecore.dll entry points for reading and writing image parameter sets. Two entries
 * obtain a parameter handle, one from hview and one from hmulti plus an index; the rest take such
 * a ulong handle first. Values are reached by integer index with typed getters and setters, or by
 * property name as strings. A whole set can also be saved and loaded through a file name or a
 * stream value.
 */
using System;
using System.Data.Sql;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace RenviTra.IEvolution
{
    internal class TIOParamsVals
    {
        /// <summary>
        /// Returns a ulong derived from hview, the same type the other entries take as their
        /// handle.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnViewIOParams(ulong hview);
        [DllImport("iecore.dll")]
        public static extern ulong TImageEnMViewMIOParams(ulong hmulti, int index);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetDefaultParams(ulong handle);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetValInteger(ulong handle, int idx, int val);
        [DllImport("iecore.dll")]
        public static extern int TIOParamsValsGetValInteger(ulong handle, int idx);
        /// <summary>
        /// CharSet.Unicode marshals the C# string as a UTF-16 pointer for the duration of the call.
        /// </summary>
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void TIOParamsValsSetValString(ulong handle, int idx, string instr);
        /// <summary>
        /// Returns a raw IntPtr instead of string, so the marshaller converts nothing. Callers must
        /// read the text themselves, for example with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr TIOParamsValsGetValString(ulong handle, int idx);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetValRGB(ulong handle, int idx, IERGB TRGB);
        /// <summary>
        /// The color arrives through the ref parameter rather than as a return value.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsGetValRGB(ulong handle, int idx, ref IERGB result);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetValDouble(ulong handle, int idx, double val);
        [DllImport("iecore.dll")]
        public static extern Double TIOParamsValsGetValDouble(ulong handle, int idx);
        /// <summary>
        /// Double arrays are reached one element at a time: idx selects the value and item the
        /// position inside it.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetValDoubleArray(ulong handle, int idx, int item, double val);
        [DllImport("iecore.dll")]
        public static extern Double TIOParamsValsGetValDoubleArray(ulong handle, int idx, int item);
        /// <summary>
        /// bool without MarshalAs crosses as a four-byte BOOL, the same as Boolean in the ruler
        /// declarations.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSetEXIF_HasEXIFData(ulong handle, bool val);
        [DllImport("iecore.dll")]
        public static extern bool TIOParamsValsGetEXIF_HasEXIFData(ulong handle);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsResetEXIF(ulong handle);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsResetInfo(ulong handle, int items);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsUpdateEXIFThumbnail(ulong handle);
        /// <summary>
        /// Properties are addressed by name and value strings rather than by integer index.
        /// </summary>
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void TIOParamsValsSetProperty(ulong handle, string instr_prop, string instr_value);
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr TIOParamsValsGetProperty(ulong handle, string instr_prop);
        /// <summary>
        /// MakerNote comes back as a ulong, like the other handle values.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern ulong TIOParamsValsGetEXIF_MakerNote(ulong handle);
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void TIOParamsValsSetValWString(ulong handle, int idx, string instr);
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr TIOParamsValsGetValWString(ulong handle, int idx);
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void TIOParamsValsSaveToFile(ulong handle, string filename);
        /// <summary>
        /// Streams are passed as ulong values, not as .NET Stream objects.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsSaveToStream(ulong handle, ulong Stream);
        [DllImport("iecore.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void TIOParamsValsLoadFromFile(ulong handle, string filename);
        [DllImport("iecore.dll")]
        public static extern void TIOParamsValsLoadFromStream(ulong handle, ulong Stream);
        [DllImport("iecore.dll")]
        public static extern ulong TIOParamsValsGetDict(ulong handle);
    }




}
