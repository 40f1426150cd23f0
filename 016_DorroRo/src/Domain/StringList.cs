/*
 * Exposes a native list of strings as a read-only collection. The constructor binds the base list
 * to the three native string-list entries. Each item pointer is turned into a managed string as it
 * is read.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace DorroRo.Domain {
	/// <summary>
	/// List of strings.
	/// </summary>
	public class StringList : AbstractDalverexList<string> {
		#region Public Static Members
    #endregion
    
    #region Public Instance Members
  
   	#endregion

		#region Protected Static Members
    #endregion
    
		#region Protected Instance Members
    #endregion

		#region Internal Static Members
    #endregion

    #region Internal Delegates And Native Entry Points
    /// <summary>
    /// These bindings resolve against dorroro.dll, which must already be loaded from the product
    /// path before any list is used.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern IntPtr StringList_getItem(IntPtr list, int index);
    [DllImport("dorroro.dll")]
    internal static extern int StringList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void StringList_release(IntPtr list);
    #endregion
    #region Internal Instance Members
    #endregion

    #region Internal Static Methods
    #endregion

    #region Internal Static Methods

	/// <summary>
	/// The list handle passed in becomes owned by the base class, which releases it through
	/// StringList_release on Dispose or finalization.
	/// </summary>
	internal StringList(IntPtr pointer) :
    base(pointer,
      new GetItemDelegate(StringList_getItem),
      new GetCountDelegate(StringList_getCount),
      new ReleaseDelegate(StringList_release))
	{
	}
   	#endregion
    #region Internal Instance Methods

    /// <summary>
    /// Copies the native ANSI text into a new managed string on each read; a zero pointer gives
    /// null.
    /// </summary>
    internal override string GetInstance(IntPtr value) {
      return Marshal.PtrToStringAnsi(value);
    }

    #endregion
  }
}
