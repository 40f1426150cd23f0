/*
 * Base for managed objects that hold a raw native handle; the internal constructor stores the
 * handle as given, and no release or ownership logic is kept here.
 */
using System;

namespace DorroRo {
  public abstract class DalverexBean     {

      #region Public Instance Members

      public IntPtr _pointer;
      #endregion

      #region Protected Static Members
      #endregion

      #region Protected Instance Members
      #endregion

      #region Internal Instance Members

      internal DalverexBean(IntPtr pointer) {
          _pointer = pointer; 
      }
      #endregion
      #region Private Static Members
      #endregion

      #region Private Instance Members
      #endregion
  }
}
