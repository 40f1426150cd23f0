namespace cryptoki.Internal
{
   /// <summary>
   /// Codes retour PKCS#11 (valeurs de la norme) rendus par Session.Login ; une valeur non nommée
   /// ici garde son nombre.
   /// </summary>
   public enum CK_RV : uint
   {
      CKR_OK = 0x000,
      CKR_GENERAL_ERROR = 0x005,
      CKR_DEVICE_REMOVED = 0x032,
      CKR_PIN_INCORRECT = 0x0A0,
      CKR_PIN_LEN_RANGE = 0x0A2,
      CKR_PIN_LOCKED = 0x0A4,
      CKR_SESSION_HANDLE_INVALID = 0x0B3,
      CKR_SLOT_ID_INVALID = 0x003,
      CKR_TOKEN_NOT_PRESENT = 0x0E0,
      CKR_USER_ALREADY_LOGGED_IN = 0x100,
      CKR_USER_NOT_LOGGED_IN = 0x101,
      CKR_USER_TYPE_INVALID = 0x103,
      CKR_CRYPTOKI_NOT_INITIALIZED = 0x190
   }

   /// <summary>
   /// Code d'erreur porté par TokenException ; mêmes valeurs que CK_RV.
   /// </summary>
   public enum CKR : uint
   {
      CKR_OK = CK_RV.CKR_OK,
      CKR_GENERAL_ERROR = CK_RV.CKR_GENERAL_ERROR,
      CKR_DEVICE_REMOVED = CK_RV.CKR_DEVICE_REMOVED,
      CKR_SLOT_ID_INVALID = CK_RV.CKR_SLOT_ID_INVALID,
      CKR_TOKEN_NOT_PRESENT = CK_RV.CKR_TOKEN_NOT_PRESENT,
      CKR_CRYPTOKI_NOT_INITIALIZED = CK_RV.CKR_CRYPTOKI_NOT_INITIALIZED
   }
}
