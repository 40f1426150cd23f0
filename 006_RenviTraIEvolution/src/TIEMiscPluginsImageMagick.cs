/*
 * Two parameterless iecore.dll imports, each returning a BOOL marshalled to bool; neither takes a
 * handle or any argument.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    internal class TIEMiscPluginsImageMagick
    {
        [DllImport("iecore.dll", EntryPoint = "TIEMiscPluginsImageMagickRegisterPlugin")]    
        public static extern bool TIEMiscPluginsImageMagickRegisterPlugin();
        [DllImport("iecore.dll", EntryPoint = "TIEMiscPluginsImageMagickIsAvailable")]    
        public static extern bool TIEMiscPluginsImageMagickIsAvailable();
        };
    }
