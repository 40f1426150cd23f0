/*
 * P/Invoke bindings for a circular-flow object in iecore.dll: TIECircularFlowCreate returns the
 * 64-bit handle that every other entry point here takes, and TIECircularFlowDestroy is its
 * counterpart.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIECircularFlow
    {
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowCreate")]    
        public static extern ulong TIECircularFlowCreate();
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowDestroy")]    
        public static extern void TIECircularFlowDestroy(ulong handle);
        /// <summary>
        /// Double parameters and results cross as 64-bit IEEE values with no conversion; newValue
        /// is sent on every call, whatever doset holds.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowImagesSizePercentage")]    
        public static extern double TIECircularFlowImagesSizePercentage(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowImagesZoom")]    
        public static extern double TIECircularFlowImagesZoom(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowCurrentImageZoom")]    
        public static extern double TIECircularFlowCurrentImageZoom(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowVisibleImages")]    
        public static extern int TIECircularFlowVisibleImages(ulong handle,  bool doset,  int newValue);
        [DllImport("iecore.dll", EntryPoint = "TIECircularFlowEllipseAngle")]    
        public static extern double TIECircularFlowEllipseAngle(ulong handle,  bool doset,  double newValue);
        };
    }
