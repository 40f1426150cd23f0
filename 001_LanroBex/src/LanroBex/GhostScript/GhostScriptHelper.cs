namespace LanroBex.GhostScript
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Helper class for processing GhostScript dlls.
    /// http://pages.cs.wisc.edu/~ghost/doc/GPL/gpl919.htm
    /// https://www.ghostscript.com/docs/Readme.htm
    /// https://www.ghostscript.com/doc/9.52/Devices.htm
    /// https://www.ghostscript.com/doc/current/Use.htm
    /// </summary>
    public class GhostScriptHelper
    {
        #region GhostScriptAPI
        /// <summary>
        /// The returned module handle is 0 on failure; InitEnvironment and Execute both treat 0 as
        /// "not loaded".
        /// </summary>
        [DllImport("kernel32", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string lpLibFileName);

        [DllImport("kernel32", EntryPoint = "FreeLibrary")]
        private static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        #endregion

        #region BindingDelegateFunctions
        /// <summary>
        /// These signatures must match the exported gsapi functions, because the delegates are
        /// bound to raw function pointers at 686-690 with no further checking.
        /// </summary>
        private delegate void gsapi_new_instanceHandler(out IntPtr pinstance, IntPtr caller_handle);
        private delegate int gsapi_init_with_argsHandler(IntPtr instance, int argc, IntPtr argv);
        private delegate void gsapi_exitHandler(IntPtr instance);
        private delegate void gsapi_delete_instanceHandler(IntPtr instance);
        private delegate int gsapi_set_arg_encodingHandler(IntPtr instance, int encoding);
        #endregion

        #region InternalMembers
        /// <summary>
        /// This stays 0 until LoadLibrary succeeds, and Execute refuses to run while it is 0.
        /// </summary>
        private IntPtr hDLL;
        private gsapi_new_instanceHandler gsapi_new_instance;
        private gsapi_init_with_argsHandler gsapi_init_with_args;
        private gsapi_exitHandler gsapi_exit;
        private gsapi_delete_instanceHandler gsapi_delete_instance;
        private gsapi_set_arg_encodingHandler gsapi_set_arg_encoding;

        /// <summary>
        /// This holds the full path of the DLL file, not its folder, because it is passed straight
        /// to File.Exists and LoadLibrary.
        /// </summary>
        private string dllFileName = string.Empty;
        private string icFolder = string.Empty;

        #endregion

        #region Encodings
        /// <summary>
        /// Values for gsapi_set_arg_encoding. Execute selects UTF8, so every argument must be sent
        /// as UTF-8 bytes.
        /// </summary>
        public const int GS_ARG_ENCODING_LOCAL = 0;
        public const int GS_ARG_ENCODING_UTF8 = 1;
        #endregion

        #region Public Properties
        /// <summary>
        /// List of arguments passed to the library method calling
        /// </summary>
        public List<string> Parameters { get; set; }

        /// <summary>
        /// Last error just if something wents wrong
        /// </summary>
        public string lastError { get; set; }

        /// <summary>
        /// Temporary folder to store input and mainly output files
        /// </summary>
        public string TEMP_FOLDER { get; set; } = Path.GetTempPath();


        #endregion

        /// <summary>
        /// Constructor using gsdll32.dll in the application base folder as GS path
        /// </summary>
        public GhostScriptHelper()
        {
            // A failed load does not throw here. It shows only through lastError and a false
            // result from Execute.
            InitEnvironment(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gsdll32.dll"), AppDomain.CurrentDomain.BaseDirectory, null, null);
        }

        /// <summary>
        /// GhostScript helper constructor taking the path of GhostScript distribution
        /// </summary>
        /// <param name="gsPath">The GS installation path</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        public GhostScriptHelper(string gsPath, string TempFolder = null)
        {
            InitEnvironment(gsPath, gsPath, null, TempFolder);
        }

        /// <summary>
        /// GhostScript helper constructor taking the path of GhostScript distribution and the ICC profile folder
        /// </summary>
        /// <param name="gsPath">The GS installation path</param>
        /// <param name="icPath">The ICC profile patch</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        public GhostScriptHelper(string gsPath, string icPath, string TempFolder = null)
        {
            InitEnvironment(gsPath, icPath, null, TempFolder);
        }

        /// <summary>
        /// GhostScript helper constructor taking its execution arguments
        /// </summary>
        /// <param name="Params">Execution arguments</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        public GhostScriptHelper(string[] Params, string TempFolder = null)
        {
            InitEnvironment(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gsdll32.dll"), AppDomain.CurrentDomain.BaseDirectory, Params, TempFolder);
        }

        /// <summary>
        /// GhostScript helper constructor taking the path of GhostScript distribution and its execution arguments
        /// </summary>
        /// <param name="gsPath">The GS installation path</param>
        /// <param name="Params">Execution arguments</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        public GhostScriptHelper(string gsPath, string[] Params, string TempFolder = null)
        {
            InitEnvironment(gsPath, gsPath, Params, TempFolder);
        }

        /// <summary>
        /// GhostScript helper constructor taking the path of GhostScript distribution, the ICC profile folder and its execution arguments
        /// </summary>
        /// <param name="gsPath">The GS installation path</param>
        /// <param name="icPath">The ICC profile patch</param>
        /// <param name="Params">Execution arguments</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        public GhostScriptHelper(string gsPath, string icPath, string[] Params, string TempFolder = null)
        {
            InitEnvironment(gsPath, icPath, Params, TempFolder);
        }


        /// <summary>
        /// GhostScript environment initializer
        /// </summary>
        /// <param name="gsPath">GhostScript dll path</param>
        /// <param name="icPath">ICC profile folder path</param>
        /// <param name="Params">Execute method arguments</param>
        /// <param name="TempFolder">The absolute temp folder path</param>
        /// <returns>Return bool as true = success</returns>
        private bool InitEnvironment(string gsPath, string icPath, string[] Params, string TempFolder)
        {
            // An empty or null TempFolder falls back to the system temp path.
            TEMP_FOLDER = !string.IsNullOrEmpty(TempFolder) ? TempFolder : Path.GetTempPath();

            if (!Directory.Exists(TEMP_FOLDER))
                Directory.CreateDirectory(TEMP_FOLDER);

            // Fall back to the system temp path if the requested folder still does not exist after
            // creation.
            if (!Directory.Exists(TEMP_FOLDER))
                TEMP_FOLDER = Path.GetTempPath();

            Parameters = new List<string>();
            lastError = string.Empty;

            dllFileName = gsPath;
            // The ICC profile folder is icPath, used as it is; an icPath given as the Ghostscript
            // DLL, "C:\gs\bin\gsdll32.dll", becomes that installation's "C:\gs\iccprofiles\".
            icFolder = icPath.Replace(@"bin\gsdll32.dll", @"iccprofiles\");

            // Constructor arguments are copied first, so they come before anything ToPDFA1,
            // MergePDF or JPEGToPDF add.
            if (Params != null)
            {
                foreach (var item in Params)
                {
                    Parameters.Add(item);
                }
            }
            // Ghostscript takes the first argument as the program name, as argv[0] of a command
            // line, and skips it; without constructor arguments a name is put there.
            if (Parameters.Count == 0)
                Parameters.Add("gs");

            if ((dllFileName.Length == 0))
            {
                lastError = string.Format("Le nom de la librairie [{0}] à charger est vide", dllFileName);
                return false;
            }

            // gsPath must name the DLL file itself. A folder fails this test and leaves hDLL at 0.
            if (!File.Exists(dllFileName))
            {
                lastError = string.Format("La librairie [{0}] est introuvable ou inexistante", dllFileName);
                return false;
            }

            hDLL = LoadLibrary(dllFileName);
            if (hDLL == IntPtr.Zero)
            {
                lastError = string.Format("Erreur lors du chargement en mémoire de la librairie [{0}]", dllFileName);
                return false;
            }

            // GetProcAddress returns 0 for a missing export, and GetDelegateForFunctionPointer
            // throws on a zero pointer. A DLL lacking any of these five functions therefore makes
            // construction throw.
            gsapi_new_instance = (gsapi_new_instanceHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)GetProcAddress(hDLL, "gsapi_new_instance"), typeof(gsapi_new_instanceHandler));
            gsapi_init_with_args = (gsapi_init_with_argsHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)GetProcAddress(hDLL, "gsapi_init_with_args"), typeof(gsapi_init_with_argsHandler));
            gsapi_exit = (gsapi_exitHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)GetProcAddress(hDLL, "gsapi_exit"), typeof(gsapi_exitHandler));
            gsapi_delete_instance = (gsapi_delete_instanceHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)GetProcAddress(hDLL, "gsapi_delete_instance"), typeof(gsapi_delete_instanceHandler));
            gsapi_set_arg_encoding = (gsapi_set_arg_encodingHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)GetProcAddress(hDLL, "gsapi_set_arg_encoding"), typeof(gsapi_set_arg_encodingHandler));

            return true;
        }

        /// <summary>
        /// Convert an input PDF file to PDF/A-1b
        /// </summary>
        /// <param name="inFileName">Input PDF file path</param>
        /// <param name="outFileName">Output PDF/A file path</param>
        /// <returns>Return bool as TRUE if success otherwise FALSE</returns>
        public bool ToPDFA1(string inFileName, string outFileName)
        {
            // What this call adds is taken out again after the run, so a second call on the same
            // helper sends only its own files and flags; the same holds in MergePDF and JPEGToPDF.
            int first = Parameters.Count;

            //-I<PATH_TO_ICC_FOLDER>
            Parameters.Add(string.Format("-I{0}", icFolder));

            //-dPDFA[={0,1,2,3}]	Produce a PDF/A compatible file (PDF/A-1a if 1, 1b if 0 or unspecified, 2a if 2, 2b if 3).
            Parameters.Add("-dPDFA");

            //-dBATCH			Do not use interactive shell.
            Parameters.Add("-dBATCH");

            //	-dNOPAUSE		without it, iteraction is required at each page output.
            Parameters.Add("-dNOPAUSE");

            //-sColorConversionStrategy[=OriginalBlackAndWhiteImagesLeftAlone|Gray|sRGB]
            Parameters.Add("-sColorConversionStrategy=UseDeviceIndependentColor");

            //	-sDEVICE[=<DEVICENAME>]	Specifies the Device Name
            Parameters.Add("-sDEVICE=pdfwrite");

            //	-sOutputFile[=%d when OUTPUT_PDFA_FOLDER]	Specifies the output file name.
            Parameters.Add($"-sOutputFile={outFileName}");

            //<input file>
            Parameters.Add(inFileName);

            // This runs everything in Parameters, with constructor arguments ahead of those added
            // above.
            bool done = Execute();
            Parameters.RemoveRange(first, Parameters.Count - first);
            return done;
        }

        /// <summary>
        /// Convert an input PDF file to PDF/A-1b
        /// </summary>
        /// <param name="inputFileData">Input PDF file data</param>
        /// <returns>Return a tuple eg: (byte[], bool, string)
        /// byte[] = The output PDF data
        /// bool = the boolean success/failed
        /// string = the lastError if operation failed
        /// </returns>
        public (byte[], bool, string) ToPDFA1(byte[] inputFileData)
        {
            //create a temporary file to hold file data
            string tempInputFileName = Path.Combine(TEMP_FOLDER, Guid.NewGuid().ToString());
            // GUID names keep concurrent conversions in the same TEMP_FOLDER from overwriting each
            // other.
            File.WriteAllBytes(tempInputFileName, inputFileData);

            //create temporary output file
            string tempOutputFileName = Path.Combine(TEMP_FOLDER, Guid.NewGuid().ToString());

            if (ToPDFA1(tempInputFileName, tempOutputFileName))
            {
                return (File.ReadAllBytes(tempOutputFileName), true, null);
            }

            // On failure the tuple carries no data, only the message from lastError.
            return (null, false, lastError);
        }

        /// <summary>
        /// Merge an array of PDF files to an output file
        /// </summary>
        /// <param name="inFilesName">Input PDF file paths</param>
        /// <param name="outFileName">Output PDF file path</param>
        /// <returns>Return bool as TRUE if success otherwise FALSE</returns>
        public bool MergePDF(string[] inFilesName, string outFileName)
        {
            int first = Parameters.Count;
            Parameters.Add(string.Format("-I{0}", icFolder));
            // Quitte après le traitement, sans shell interactif.
            Parameters.Add("-dBATCH");

            // Le programme ne se met pas en pause à chaque page - Complément de dBATCH.
            Parameters.Add("-dNOPAUSE");

            // Mode silencieux.
            Parameters.Add("-q");

            // Indique que le périphérique de sortie est le générateur PDF.
            Parameters.Add("-sDEVICE=pdfwrite");

            // Indique le fichier de sortie.
            Parameters.Add(string.Format("-sOutputFile={0}", outFileName));

            // Indique les fichiers d'entrée.
            foreach (var inFile in inFilesName)
            {
                // Input files are added in array order, which sets the page order of the merged
                // output.
                Parameters.Add(inFile);
            }

            bool done = Execute();
            Parameters.RemoveRange(first, Parameters.Count - first);
            return done;
        }

        /// <summary>
        /// Convert an input JPEG file to a PDF on output file
        /// </summary>
        /// <param name="inFileName">JPEG file path</param>
        /// <param name="outFileName">Output PDF file path</param>
        /// <returns></returns>
        public bool JPEGToPDF(string inFileName, string outFileName)
        {
            int first = Parameters.Count;

            // Quitte après le traitement, sans shell interactif.
            Parameters.Add("-dBATCH");

            // Le programme ne se met pas en pause à chaque page - Complément de dBATCH.
            Parameters.Add("-dNOPAUSE");

            // Indique que le périphérique de sortie est le générateur PDF.
            Parameters.Add("-sDEVICE=pdfwrite");

            // Indique le fichier de sortie.
            Parameters.Add(string.Format("-sOutputFile={0}", outFileName));

            // icFolder is concatenated without a separator, so it must end with a backslash. This
            // file defines viewJPEG. The -c code after it calls viewJPEG on the input, with
            // backslashes turned into slashes because a backslash starts an escape inside a
            // PostScript string.
            Parameters.Add(string.Concat(icFolder, "viewjpeg.ps"));

            //Parametrage JPEG
            Parameters.Add("-c");

            // Indique le fichier JPEG d'entrée.
            Parameters.Add(string.Concat("(", inFileName.Replace('\\', '/'), ") viewJPEG"));

            bool done = Execute();
            Parameters.RemoveRange(first, Parameters.Count - first);
            return done;
        }

        /// <summary>
        /// Exécute la requête en paramètre à l'instance GhostScript.
        /// </summary>
        /// <returns>Return bool as TRUE if success otherwise FALSE</returns>
        public bool Execute()
        {
            if (hDLL == IntPtr.Zero)
            {
                lastError = string.Format("La librairie [{0}] n'est pas chargée", dllFileName);
                return false;
            }

            IntPtr gsInstance;
            GCHandle[] gsArgsHandles = null;
            IntPtr[] argPtr = null;
            GCHandle gsArgPtrsHandle;
            int gsError = -1;

            gsapi_new_instance(out gsInstance, IntPtr.Zero);

            // The byte encoding at 853 must agree with this choice.
            gsError = gsapi_set_arg_encoding(gsInstance, GS_ARG_ENCODING_UTF8);
            if (gsError != 0)
            {
                lastError = string.Format("Erreur lors de préparation de l'encoding [{0}]", GS_ARG_ENCODING_UTF8);
                return false;
            }

            //Here is the workaround to pass args in C# to GSAPI 
            //http://www.ghostscript.com/pipermail/gs-devel/2012-April/008121.html
            gsArgsHandles = new GCHandle[Parameters.Count];
            argPtr = new IntPtr[Parameters.Count];
            for (int i = 0; i < Parameters.Count; i++)
            {
                // Each argument is pinned so its address stays valid while Ghostscript reads it.
                gsArgsHandles[i] = GCHandle.Alloc(Encoding.UTF8.GetBytes(Parameters[i].ToString() + "\0"), GCHandleType.Pinned);
                argPtr[i] = gsArgsHandles[i].AddrOfPinnedObject();
            }

            // The pointer array itself is pinned too, because its address is passed as argv.
            gsArgPtrsHandle = GCHandle.Alloc(argPtr, GCHandleType.Pinned);

            gsError = gsapi_init_with_args(gsInstance, gsArgsHandles.Length, gsArgPtrsHandle.AddrOfPinnedObject());

            // With -dBATCH the whole job runs inside init_with_args, so the buffers can be
            // unpinned once it returns.
            for (int i = 0; i < gsArgsHandles.Length; i++)
            {
                gsArgsHandles[i].Free();
            }
            gsArgPtrsHandle.Free();

            // exit must come before delete_instance, and the instance is released whatever gsError
            // holds.
            gsapi_exit(gsInstance);
            gsapi_delete_instance(gsInstance);

            // Only a zero return from init_with_args counts as success.
            return gsError == 0;
        }
    }
}
