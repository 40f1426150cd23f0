/*
 * Declares entry points into iecore.dll for the ruler settings of a view, reached through a ulong
 * handle. Every entry has the same shape: a handle, a Boolean named write, and a value whose type
 * matches the return type. That shape lets one call pass a value in and also get a value back.
 */
using System;
using System.Data.Sql;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// All members are static externs, so the class holds no state. Callers keep the handle
    /// themselves and pass it on every call.
    /// </summary>
    internal class TIEViewRulerParams
    {
        /// <summary>
        /// Boolean parameters and returns without MarshalAs are marshaled as a four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern Boolean TIEViewRulerParamsAlignToImage(ulong handle, Boolean write, Boolean val);
        [DllImport("iecore.dll")]
        public static extern double TIEViewRulerParamsFrequency(ulong handle, Boolean write, double val);
        [DllImport("iecore.dll")]
        public static extern Boolean TIEViewRulerParamsHorzInverted(ulong handle, Boolean write, Boolean val);
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsHorzPos(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern double TIEViewRulerParamsLabelFrequency(ulong handle, Boolean write, double val);
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsLabelPrecision(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsMinLabelSpacing(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern Boolean TIEViewRulerParamsShowBorder(ulong handle, Boolean write, Boolean val);
        /// <summary>
        /// Units comes back as a plain int, with no enum mapping on this side.
        /// </summary>
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsUnits(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern Boolean TIEViewRulerParamsVertInverted(ulong handle, Boolean write, Boolean val);
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsVertPos(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern int TIEViewRulerParamsVertWidth(ulong handle, Boolean write, int val);
        [DllImport("iecore.dll")]
        public static extern double TIEViewRulerParamsScrollRate(ulong handle, Boolean write, double val);
    }
}
