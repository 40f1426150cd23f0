/*
 * Declares Windows kernel32 imports that load a library by path, free it and look up an exported
 * function by name.
 */
using System.Runtime.InteropServices;

namespace DorroRo {
  public class Native  {
			[DllImport("kernel32")]
			public static extern System.IntPtr LoadLibrary(string lpLibFileName);
			[DllImport("kernel32")]
			public static extern bool FreeLibrary(System.IntPtr hLibModule);
			[DllImport("kernel32")]
			public static extern System.IntPtr GetProcAddress(System.IntPtr hLibModule, string pProcName);
  }
}
