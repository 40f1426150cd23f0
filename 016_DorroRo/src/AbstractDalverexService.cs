/*
 * Base for typed services that each subclass builds from a native session handle.
 */
using System;

namespace DorroRo {
  public abstract class AbstractDalverexService<T> where T : AbstractDalverexService<T>  {

      #region Internal Instance Members

      internal abstract    T    GetInstance (IntPtr vapi);
      #endregion
  }
}
