namespace RenviTra.IEvolution {
using System;
using System.IO;
using System.Security.Permissions;

public class IPDialogParamsType {
   private UInt64 hview;
   internal IPDialogParamsType(UInt64 hView) { hview = hView; } 

   /// <summary>
   /// Sets a string or integer parameter.
   /// </summary>
   public void SetValue(String parameter, String val) {
      TImageEnViewContainer.TIPDialogParamsSet(hview, parameter, val);
   }

    /// <summary>
    /// Gets a string or integer parameter.
    /// </summary>
   public String GetValue(String parameter) {
      // The engine writes the value into this fixed 512-byte buffer, so a longer value cannot be
      // returned whole.
      Byte[] b = new byte[512];
      TImageEnViewContainer.TIPDialogParamsGet(hview, parameter, b);
      return IEUtils.CreateStringFromByte(b);   
   }

   /// <summary>
   /// Sets default dialog parameters.
   /// Default parameters means looks and behavior of UI (titles, hints, captions, etc.) and doesn't include visualization dialog specific parameters.
   /// </summary>
   public void SetDefaultParams() {  
      TImageEnViewContainer.TIPDialogParamsSetDefaultParams(hview);  
   }

   /// <summary>
   /// Saves current parameters to a file.
   /// </summary>
   public void Save(String fileName){
      TImageEnViewContainer.TIPDialogParamsSaveToFile(hview, fileName);  
   }

   /// <summary>
   /// Saves current parameters to a stream.
   /// </summary>
   public void Save(Stream stream) {
      // The managed stream is wrapped so the native side can write to it. The wrapper is disposed
      // only after the call returns.
      TIEXStream tios = new TIEXStream(stream);
      TImageEnViewContainer.TIPDialogParamsSaveToStream(hview, tios.delphistream);
      // Disposal is skipped if the native call throws.
      tios.Dispose();
   }

   /// <summary>
   /// Loads parameters from a file.
   /// </summary>
   public void Load(String fileName){
      TImageEnViewContainer.TIPDialogParamsLoadFromFile(hview, fileName); 
   }

   /// <summary>
   /// Loads parameters from a stream.
   /// </summary>
   public void Load(Stream stream){
      // The wrapper follows the same order as in Save. It must outlive the native load call.
      TIEXStream tios = new TIEXStream(stream);
      TImageEnViewContainer.TIPDialogParamsLoadFromStream(hview, tios.delphistream);
      tios.Dispose();
   }
}

}
