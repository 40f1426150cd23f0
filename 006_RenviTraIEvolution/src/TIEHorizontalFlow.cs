/*
 * P/Invoke bindings for a horizontal-flow object in iecore.dll. TIEHorizontalFlowCreate returns a
 * 64-bit handle that each accessor and TIEHorizontalFlowDestroy take. Every accessor forwards a
 * doset flag and a value to its native export and returns that export's result, with int accessors
 * using 32-bit values and the others 64-bit doubles.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIEHorizontalFlow
    {
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowCreate")]    
        public static extern ulong TIEHorizontalFlowCreate();
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowDestroy")]    
        public static extern void TIEHorizontalFlowDestroy(ulong handle);
        /// <summary>
        /// This is the only accessor here whose value is an int; passing a double would need an
        /// explicit cast.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowHorizontalDistance")]    
        public static extern int TIEHorizontalFlowHorizontalDistance(ulong handle,  bool doset,  int newValue);
        /// <summary>
        /// The percentage accessors differ only in entry point; each takes and returns a double
        /// unchanged.
        /// </summary>
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowImagesHorizontalPercentage")]    
        public static extern double TIEHorizontalFlowImagesHorizontalPercentage(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowImagesVerticalPercentage")]    
        public static extern double TIEHorizontalFlowImagesVerticalPercentage(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowRotateAngle")]    
        public static extern double TIEHorizontalFlowRotateAngle(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowImagesZoom")]    
        public static extern double TIEHorizontalFlowImagesZoom(ulong handle,  bool doset,  double newValue);
        [DllImport("iecore.dll", EntryPoint = "TIEHorizontalFlowCurrentImageZoom")]    
        public static extern double TIEHorizontalFlowCurrentImageZoom(ulong handle,  bool doset,  double newValue);
        };
    }
