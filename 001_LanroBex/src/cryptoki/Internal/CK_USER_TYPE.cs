/*
 * Names the cryptoki user kinds as unsigned 32-bit constants.
 */
using System.Runtime.CompilerServices;

namespace cryptoki.Internal
{
   #region NESTED DEFINITIONS
   #region known constants
   /// <summary>
   /// Implicit numbering gives CKU_SO 0, CKU_USER 1, CKU_CONTEXT_SPECIFIC 2; reordering changes
   /// them.
   /// </summary>
   public enum CK_USER_TYPE : uint { CKU_SO, CKU_USER, CKU_CONTEXT_SPECIFIC }
   #endregion
   #endregion
}
