/*
 * Wraps a native soft-shadow object held by a 64-bit handle, forwarding every property and Assign
 * to native functions that take that handle.
 */
namespace RenviTra.IEvolution
{
using System;
using System.Security.Permissions;

public class IEVSoftShadow {
   private UInt64 handle;
   /// <summary>
   /// Internal, so only code in this assembly that already holds a native handle can create an
   /// instance.
   /// </summary>
   internal IEVSoftShadow(UInt64 handle_) { handle = handle_;}

   /// <summary>
   /// Each accessor calls one native function: the getter passes false with a placeholder value and
   /// gets the current value back, while the setter passes true with the new value.
   /// </summary>
   public Boolean Enabled { get { return TIEVSoftShadow.TIEVSoftShadowEnabled(handle,false,false);  } set { TIEVSoftShadow.TIEVSoftShadowEnabled(handle,true,value);  } }
   public Int32 Intensity { get { return TIEVSoftShadow.TIEVSoftShadowIntensity(handle,false,0);  } set { TIEVSoftShadow.TIEVSoftShadowIntensity(handle,true,value);  } }
   public Int32 OffsetX { get { return TIEVSoftShadow.TIEVSoftShadowOffsetX(handle,false,0);  } set { TIEVSoftShadow.TIEVSoftShadowOffsetX(handle,true,value);  } }
   public Int32 OffsetY { get { return TIEVSoftShadow.TIEVSoftShadowOffsetY(handle,false,0);  } set { TIEVSoftShadow.TIEVSoftShadowOffsetY(handle,true,value);  } }
   public Double Radius { get { return TIEVSoftShadow.TIEVSoftShadowRadius(handle,false,0);  } set { TIEVSoftShadow.TIEVSoftShadowRadius(handle,true,value);  } }
   /// <summary>
   /// The getter passes an empty IERGB by reference for the native side to fill, then converts it
   /// to a Color.
   /// </summary>
   public System.Drawing.Color Color { get{ IERGB ret=new IERGB(); TIEVSoftShadow.TIEVSoftShadowColor(handle,false,ref ret); return ret.Color ;  } set { IERGB col=new IERGB(value);  TIEVSoftShadow.TIEVSoftShadowColor(handle,true,ref col);  } }   

   /// <summary>
   /// A null source throws NullReferenceException when source.handle is read.
   /// </summary>
   public void Assign(IEVSoftShadow source) { TIEVSoftShadow.TIEVSoftShadowAssign(handle,source.handle);  }
}

}
