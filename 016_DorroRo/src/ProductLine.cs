/*
 * Manages one native session per installed product. Static entry points ask the helper library for
 * the installed products, their names and their versions. GetProduct asks the helper for the path
 * of the API library, loads it, starts a session and caches a ProductLine per product id in a
 * static dictionary under a lock. Failures are recorded in static last-error fields and, when
 * logging is active, appended to a log file under the user profile; each static entry point calls
 * StartLog first, and the log is opened only once. Instances pass their session handle to
 * services, and the finalizer releases the session and closes the log.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using DorroRo.Domain;

using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace DorroRo {
  public class ProductLine : IDisposable {
    #region Public Static Members

    /// <summary>
    /// Returns the list of identifiers of the the installed products of the DALVEREX editorial base
    /// </summary>
    /// <returns><c>list&lt;ProductLineID&gt;</c></returns>
    public static System.Collections.Generic.IEnumerable<ProductLineID> GetInstalledProducts() {
      // Opens the log on the first call only; later calls return at once, whether logging became
      // active or failed.
      StartLog();

      // This local hides the static products cache; it is the struct that the helper fills with a
      // count and an array of ids.
      ProductLines products = new ProductLines();
      int res = DalverexHelper_getInstalledProducts(ref products);
      // A nonzero helper result returns an empty array and records no error.
      if (0 != res)
      {
        return new ProductLineID[0];
      }
      // Copies the first count ids out of the native struct; for example, a count of 2 gives a
      // two-element array.
      ProductLineID[] productIDs = new ProductLineID[products.count];
      for (int i = 0; i < products.count; i++)
      {
        productIDs[i] = products.productID[i];
      }
      return productIDs;
    }

    /// <summary>
    /// Gets the name of the editorial product Dalverex (Dalverex, Immunisés, Etc.)
    /// </summary>
    /// <param name="pid">Product identifier</param>
    /// <returns>name of the editorial product Dalverex</returns>
    public static string GetName(ProductLineID pid) {
      StartLog();
      
      // The same capacity, 1024, is passed as maxsize, so the helper is given the limit the buffer
      // was built with.
      StringBuilder s = new StringBuilder(1024);
      int res = DalverexHelper_getDalverexProductName(pid, s, 1024);

      if (0 != res)
      {
        NotifyError(DorroRoError.DORRORO_PRODUCT_INFO);
        return null;
      }
      return s.ToString();
    }

    public static string GetHelperVersion() {
      StartLog();
      
      // Uses the same pattern with a 128-character buffer; a nonzero result records
      // DORRORO_PRODUCT_INFO and returns null.
      StringBuilder s = new StringBuilder(128);
      int res = DalverexHelper_getVersion(s, 128);
      if (0 != res)
      {
        NotifyError(DorroRoError.DORRORO_PRODUCT_INFO);
        return null;
      }
      return s.ToString();
    }

    public static string GetAppVersion(ProductLineID pid) {
      StartLog();
      
      StringBuilder s = new StringBuilder(128);
      // The name, helper-version and app-version lookups all record the same DORRORO_PRODUCT_INFO
      // code on failure.
      int res = DalverexHelper_getDalverexAppVersion(pid, s, 128);
      if (0 != res)
      {
        NotifyError(DorroRoError.DORRORO_PRODUCT_INFO);
        return null;
      }
      return s.ToString();
    }

    #endregion

    #region Public Instance Members

    /// <summary>
    /// Gets the name of the product line.
    /// </summary>
    public String Name
    {
      get
      {
        // Runs the static native lookup on every read; it returns null and records
        // DORRORO_PRODUCT_INFO on failure.
        return GetName(pid);
      }
    }


    /// <summary>
    /// Returns the cached session for productId, or creates one: the helper gives the API library
    /// path, LoadLibrary loads it, then init fills the session handle. Any failure returns null and
    /// caches nothing, so a later call tries again.
    /// </summary>
    public static ProductLine GetProduct(ProductLineID productId, System.Collections.Generic.IEnumerable<string> vmoptions)
    {
      StartLog();

      // The lock covers the check, library load, session creation and the final lookup, so they
      // run as one step per product and a second caller reuses the cached instance.
      lock (products)
      {

      if (!products.ContainsKey(productId))
      {
        StringBuilder s = new StringBuilder(256);

        // The path buffer holds 256 characters; a nonzero result records DORRORO_DIR_API.
        if (DalverexHelper_getDorroRoPath(productId, s, 256) != 0)
        {
          NotifyError(DorroRoError.DORRORO_DIR_API);
          return null;
        }

        try
        {
          // The handle goes into one shared static and replaces the handle of any product loaded
          // earlier; ApiIsPresent and the error getters use it.
          g_hdorroro = Native.LoadLibrary(s.ToString());
          if (g_hdorroro == IntPtr.Zero)
          {
            NotifyError(DorroRoError.DORRORO_LOAD_API);
            return null;
          }
        }
        catch (Exception e)
        {
          // An exception thrown by the load is written to the console and then recorded the same
          // way as a null handle.
          Console.WriteLine(e.ToString());
          NotifyError(DorroRoError.DORRORO_LOAD_API);
          return null;
        }


        IntPtr p = IntPtr.Zero;
        // With options, they are copied into an array and passed with their length; without
        // options, the plain init entry is used.
        if (vmoptions != null)
        {
          string[] argv = new System.Collections.Generic.List<string>(vmoptions).ToArray();
          int argc = argv.Length;
          // Init failures return null without calling NotifyError, so GetLastErrorCode then falls
          // back to the library's own error getter if it is exported.
          if (DorroRo_initWithParameters(ref p, (int)(productId), argc, argv) != 0)
          {
            return null;
          }
        }
        else
        {
          if (DorroRo_init(ref p, (int)(productId)) != 0)
          {
            return null;
          }
        }
        // A handle that is still zero counts as a failure even when init returned zero.
        if (p == IntPtr.Zero)
        {
          return null;
        }
        // The instance is cached before its handle is set, but both happen inside the lock, so no
        // other caller sees the zero handle.
        products[productId] = new ProductLine(productId);
        products[productId].vapi = p;
      }
      return products[productId];
      }
    }

    /// <summary>
    /// Same as the options overload with no options, which selects the plain init entry.
    /// </summary>
    public static ProductLine GetProduct(ProductLineID productId)
    {
      return GetProduct(productId, null);
    }

    /// <summary>
    /// Works like the overload without err, but it first loads the helper library by name, prefers
    /// the Ex init entries when the API library exports them, and reports the outcome through err.
    /// When the product is already cached, err keeps the value the caller passed in.
    /// </summary>
    public static ProductLine GetProduct(ProductLineID productId, System.Collections.Generic.IEnumerable<string> vmoptions, ref DorroRoError err)
    {
      string[] argv = null;
      int argc = 0;

      StartLog();

      lock (products)
      {

      if (!products.ContainsKey(productId))
      {
        StringBuilder s = new StringBuilder(256);

        IntPtr p = IntPtr.Zero;
        
        try
        {
          // Loading the helper explicitly means a missing helper is reported as DORRORO_LOAD_HLP
          // before the first helper call.
          if (Native.LoadLibrary("vidalhelper.dll") == IntPtr.Zero)
          {
            err = NotifyError(DorroRoError.DORRORO_LOAD_HLP);
            return null;
          }
        }
        catch (Exception e)
        {
          Console.WriteLine(e.ToString());
          err = NotifyError(DorroRoError.DORRORO_LOAD_HLP);
          return null;
        }

        if (DalverexHelper_getDorroRoPath(productId, s, 256) != 0)
        {
          err = NotifyError(DorroRoError.DORRORO_DIR_API);
          return null;
        }

        try
        {
          g_hdorroro = Native.LoadLibrary(s.ToString());
          if (g_hdorroro == IntPtr.Zero)
          {
            err = NotifyError(DorroRoError.DORRORO_LOAD_API);
            return null;
          }
        }
        catch (Exception e)
        {
          Console.WriteLine(e.ToString());
          err = NotifyError(DorroRoError.DORRORO_LOAD_API);
          return null;
        }


        int res;
        if (vmoptions != null)
        {
          argv = new System.Collections.Generic.List<string>(vmoptions).ToArray();
          argc = argv.Length;
          // Checks the export first, and falls back to the non-Ex entry when the Ex one is not
          // exported.
          if (Native.GetProcAddress(g_hdorroro, "DorroRo_initWithParametersEx") != IntPtr.Zero)
          {
            res = DorroRo_initWithParametersEx(ref p, (int)(productId), argc, argv);
          }
          else
          {
            res = DorroRo_initWithParameters(ref p, (int)(productId), argc, argv);
          }
        }
        else
        {
          if (Native.GetProcAddress(g_hdorroro, "DorroRo_initEx") != IntPtr.Zero)
          {
            res = DorroRo_initEx(ref p, (int)(productId));
          }
          else
          {
            res = DorroRo_init(ref p, (int)(productId));
          }
        }
        // The native result is cast to the error enum and handed to the caller as it is;
        // NotifyError is not called here.
        err = (DorroRoError)res;
        // These four licence and data codes still count as a started session: with a non-zero
        // handle the product is cached and returned while err carries the code. For example,
        // DORRORO_DATA_EXPIRED with a valid handle returns an instance and leaves err as
        // DORRORO_DATA_EXPIRED.
        if (err != DorroRoError.DORRORO_OK &&
            err != DorroRoError.DORRORO_DATA_EXPIRED &&
            err != DorroRoError.DORRORO_LICENCE_EXPIRED &&
            err != DorroRoError.DORRORO_NO_LICENCE &&
            err != DorroRoError.DORRORO_BAD_LICENCE)
        {
          return null;
        }

        if (p == IntPtr.Zero)
        {
          return null;
        }
        products[productId] = new ProductLine(productId);
        products[productId].vapi = p;
      }
      return products[productId];
      }
    }

    public static ProductLine GetProduct(ProductLineID productId, ref DorroRoError err)
    {
      return GetProduct(productId, null, ref err);
    }

    /// <summary>
    /// Gets an active instance of service.
    /// 
    /// <b>Warning :</b> usage of any service required an activated API instance.
    /// </summary>
    public TService GetService<TService>() where TService: AbstractDalverexService<TService>, new() {
      // Builds a throwaway TService through new() only to call its GetInstance, which creates the
      // real service from this session's handle.
      var instance = new TService();
      return instance.GetInstance(vapi);
    }

    /// <summary>
    /// Gets API version
    /// </summary>
    public string Version {
      get {
        StringBuilder s = new StringBuilder(256);
        // The native result code is ignored, and whatever text the buffer holds is returned.
        DorroRo_getVersion(s, 256);
        return s.ToString();
      }
    }

    /// <summary>
    /// Test presence of an exported API function
    /// </summary>
    /// <param name="apiName">the exported name of the API function</param>
    /// <returns><c>true</c> if the API function is exported, else <c>false</c></returns>
    public bool ApiIsPresent(string apiName) {
      // Checks the shared library handle, which belongs to the most recently loaded product and
      // not necessarily to this instance.
      if (g_hdorroro != IntPtr.Zero &&
          Native.GetProcAddress(g_hdorroro, apiName) != IntPtr.Zero)
        return true;
      return false;
    }

    /// <summary>
    /// Returns the last error code
    /// 
    /// ErrorCodes are described in <a href="c_error_codes">error codes</a> section.
    /// </summary>
    public static DorroRoError GetLastErrorCode() {
      // An error recorded on the managed side takes priority; the native getter runs only when the
      // library is loaded and exports it.
      if (g_lastError != DorroRoError.DORRORO_OK)
        return g_lastError;
      if (g_hdorroro != IntPtr.Zero &&
          Native.GetProcAddress(g_hdorroro, "DorroRo_getLastErrorCode") != IntPtr.Zero)
        return (DorroRoError)DorroRo_getLastErrorCode();
      return DorroRoError.DORRORO_OK;
    }

	/// <summary>
	/// Returns the readable error message of the last error
	/// </summary>
	/// <rereturns>The text of the last error, or empty string if no error occur</rereturns>
	public static string GetLastErrorMessage()
	{
		string msg = "";

		// Follows the same order as GetLastErrorCode: the managed message first, then the native
		// message if its getter is exported, otherwise an empty string.
		if (g_lastError != DorroRoError.DORRORO_OK)
			return g_lastErrorMessage;
		if (g_hdorroro != IntPtr.Zero &&
		  Native.GetProcAddress(g_hdorroro, "DorroRo_getLastErrorMessage") != IntPtr.Zero)
			return Marshal.PtrToStringAnsi(DorroRo_getLastErrorMessage());
		return msg;
	}

    /// <summary>
    /// Erases the last error
    /// </summary>
    public static void ResetLastError() {
      // Clears both the managed error and, when the entry is exported, the library's own error, so
      // GetLastErrorCode does not go on reporting either one.
      g_lastError = DorroRoError.DORRORO_OK;
      g_lastErrorMessage = "";
      if (g_hdorroro != IntPtr.Zero &&
          Native.GetProcAddress(g_hdorroro, "DorroRo_resetLastError") != IntPtr.Zero)
        DorroRo_resetLastError();
    }

    #endregion

    #region Protected Static Members
    #endregion

    #region Protected Instance Members
    #endregion

    #region Internal Delegates And Native Entry Points

	/// <summary>
	/// These bindings are resolved on their first call; the error getters above check optional
	/// entries with GetProcAddress before calling them.
	/// </summary>
	[DllImport("dorroro.dll")]
    internal static extern int DorroRo_getVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder version, int maxsize);
    
	[DllImport("dorroro.dll")]
	internal static extern void String_release(IntPtr p);

    [DllImport("dorroro.dll")]
    internal static extern int DorroRo_init(ref IntPtr vapi, int pid);
    [DllImport("dorroro.dll")]
    internal static extern int DorroRo_initWithParameters(ref IntPtr vapi, int pid, int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] argv);
    [DllImport("dorroro.dll")]
    internal static extern int DorroRo_initEx(ref IntPtr vapi, int pid);
    [DllImport("dorroro.dll")]
    internal static extern int DorroRo_initWithParametersEx(ref IntPtr vapi, int pid, int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] argv);
    [DllImport("dorroro.dll")]
    internal static extern int DorroRo_getLastErrorCode();
    [DllImport("dorroro.dll")]
    internal static extern IntPtr DorroRo_getLastErrorMessage();
    [DllImport("dorroro.dll")]
    internal static extern void DorroRo_resetLastError();
    [DllImport("dorroro.dll")]
    internal static extern void DorroRo_release(IntPtr vapi);

    /// <summary>
    /// Helper entries used by the static queries, and by GetProduct to find the path of the API
    /// library.
    /// </summary>
    [DllImport("vidalhelper.dll")]
    internal static extern int DalverexHelper_getInstalledProducts(ref ProductLines products);
    [DllImport("vidalhelper.dll")]
    internal static extern int DalverexHelper_getDalverexProductName(ProductLineID productID, [MarshalAs(UnmanagedType.LPStr)] StringBuilder name, int maxsize);
    [DllImport("vidalhelper.dll")]
    internal static extern int DalverexHelper_getDorroRoPath(ProductLineID productID, [MarshalAs(UnmanagedType.LPStr)] StringBuilder path, int maxsize);
    [DllImport("vidalhelper.dll")]
    internal static extern int DalverexHelper_getVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder name, int maxsize);
    [DllImport("vidalhelper.dll")]
    internal static extern int DalverexHelper_getDalverexAppVersion(ProductLineID productID, [MarshalAs(UnmanagedType.LPStr)] StringBuilder path, int maxsize);
    #endregion

    #region Internal Instance Members
    /// <summary>
    /// Only GetProduct creates instances, and it sets the session handle right after construction.
    /// </summary>
    private ProductLine(ProductLineID pid)
    {
      this.pid = pid;
      this.vapi = IntPtr.Zero;
    }

    /// <summary>
    /// The finalizer releases the session and closes the log; the library handle stays shared by
    /// the later sessions.
    /// </summary>
    ~ProductLine() {
      if (IntPtr.Zero != vapi)
        DorroRo_release(vapi);
      StopLog();
    }    


    /// <summary>
    /// Only removes the instance from the cache; the session is released by the finalizer when the
    /// instance is collected, and a later GetProduct for the same id starts a new session.
    /// </summary>
    public void Dispose() {
      lock (products)
        products.Remove(pid);
    }
    #endregion

    #region Private Static Members
    /// <summary>
    /// Records the error and its text; OK and DORRORO_INIT_RUNNING are kept out of the log.
    /// </summary>
    static private DorroRoError NotifyError(DorroRoError error)
    {
      // The recorded error is what GetLastErrorCode and GetLastErrorMessage return until
      // ResetLastError clears it.
      g_lastError = error;
      g_lastErrorMessage = DorroRoError2Text(error);
      if (g_logIsActivated && error != DorroRoError.DORRORO_OK && error != DorroRoError.DORRORO_INIT_RUNNING)
      {
        WriteInLog(g_lastErrorMessage);
      }
      return error;
    }

    /// <summary>
    /// Codes without a case map to a generic text; the two log codes supply the start and end
    /// markers written by StartLog and StopLog.
    /// </summary>
    static private string DorroRoError2Text(DorroRoError error)
    {
      switch (error)
      {
        case DorroRoError.DORRORO_OK:
          {
            return "Success";
          }
        case DorroRoError.DORRORO_LOAD_HLP:
          {
            return "Impossible d'accéder à la base de données DALVEREX Expert : impossible de charger vidalhelper.dll";
          }
        case DorroRoError.DORRORO_LOAD_API:
          {
            return "Impossible d'accéder à la base de données DALVEREX Expert : impossible de charger dorroro.dll";
          }
        case DorroRoError.DORRORO_DIR_API:
          {
            return "Impossible d'accéder à la base de données DALVEREX Expert : impossible de localiser dorroro.dll";
          }
        case DorroRoError.DORRORO_PRODUCT_INFO:
          {
            return "Error : no information for this product";
          }
        case DorroRoError.DORRORO_OPENING_LOG:
          {
            return "\n\n[Start of DORRORO log]";
          }
        case DorroRoError.DORRORO_CLOSING_LOG:
          {
            return "[End of DORRORO log]";
          }

        default:
          {
            return "Error : unexpected code";
          }

      }
    }

    static private void StartLog()
    {
      // Runs only until it sets either g_logIsActivated or g_couldNotCreateLog; only StopLog
      // clears the first, which lets the next call open the log again.
      if (!g_logIsActivated && !g_couldNotCreateLog)
      {        
        if (FindLogFolder())
        {
          bool useLogSession;
          // A file over the size limit is recreated empty, a smaller existing file is appended to,
          // and a missing file is created; for example, a 40000-byte file is over 32768 and is
          // truncated.
          if (MustDeleteLog())
          {
            useLogSession = true;
          }
          else
          {
            if (LogAlreadyExists())
            {
              useLogSession = false;
            }
            else
            {
              useLogSession = true;
            }
          }

          // When useLogSession is false the create step is skipped, but the opening marker must
          // still be written for the log to count as active.
          if ((!useLogSession || CreateLog())
            && WriteInLog(DorroRoError2Text(DorroRoError.DORRORO_OPENING_LOG)))
          {
            g_logIsActivated = true;
            return;
          }
        }
        // The log is not tried again for the rest of the process, since this flag is never
        // cleared.
        g_couldNotCreateLog = true;
      }
    }

    static private void StopLog()
    {
      // Writes the closing marker and turns logging off, so the next StartLog can reopen it; every
      // ProductLine finalizer calls this.
      if (g_logIsActivated)
      {        
        WriteInLog(DorroRoError2Text(DorroRoError.DORRORO_CLOSING_LOG));
        g_logIsActivated = false;
      }
    }

    static private bool FindLogFolder()
    {
      try
      {
        // The folder is not created here, so if the .Dalverex folder is missing, CreateLog or
        // WriteInLog fails and logging stays off.
        g_logFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".Dalverex", "dorroro-log.txt");
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    static private bool MustDeleteLog()
    {
      try
      {
        FileInfo logFile = new FileInfo(g_logFilePath);
        // FileInfo.Length throws for a missing file; the exception is caught and read as no need
        // to delete.
        return (logFile.Length > g_maxLogFileSize);
      }
      catch (Exception)
      {
        return false;
      }
    }

    static private bool LogAlreadyExists()
    {
      try
      {
        FileInfo logFile = new FileInfo(g_logFilePath);
        return logFile.Exists;
      }
      catch (Exception)
      {
        return false;
      }
    }

    static private bool CreateLog()
    {
      try
      {
        // File.Create truncates an existing file, and closing it at once leaves it empty for the
        // appends that follow.
        FileStream file = File.Create(g_logFilePath);
        file.Close();
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    static private bool WriteInLog(string message)
    {
      try
      {
        // Each message becomes one line, and AppendAllText opens and closes the file on every
        // call.
        message += "\n";
        File.AppendAllText(g_logFilePath, message);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    #endregion

    #region Private Instance Members

    private ProductLineID pid;
    private IntPtr vapi;

    /// <summary>
    /// Cache of live sessions keyed by product id; it is also the lock object used when sessions
    /// are created and removed.
    /// </summary>
    static private System.Collections.Generic.IDictionary<ProductLineID, ProductLine> products =
      new System.Collections.Generic.Dictionary<ProductLineID, ProductLine>();
    /// <summary>
    /// Last error recorded on the managed side, shared by all products.
    /// </summary>
    static private DorroRoError g_lastError = DorroRoError.DORRORO_OK;
    static private String g_lastErrorMessage = "";

    static private String g_logFilePath = "";
    static private bool g_logIsActivated = false;
    static private bool g_couldNotCreateLog = false;

    /// <summary>
    /// Size limit, in bytes, compared with the log file length.
    /// </summary>
    private const long g_maxLogFileSize = 32768;

    /// <summary>
    /// Handle of the most recently loaded API library, shared by all instances.
    /// </summary>
    static IntPtr g_hdorroro = IntPtr.Zero;

    #endregion
  }
}
