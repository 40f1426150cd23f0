/*
 * Wraps a native dorroro.dll object that carries two lists, messages and EPP precaution pairs,
 * plus a homogeneity flag. Both lists are fetched from the library on every property read through
 * the same stored handle and come back as new wrappers. The handle is released by Dispose or, if
 * Dispose never ran, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionEppList : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionEppList_getMessages(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionEppList_getPrecautions(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern char CommonNameGroupPrecautionEppList_isHomogeneous(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionEppList_release(IntPtr list);
		
		internal CommonNameGroupPrecautionEppList(IntPtr pointer) : base(pointer)
		{
		}
		
		~CommonNameGroupPrecautionEppList()
		{
			// Skipped after Dispose, because Dispose leaves the handle at IntPtr.Zero.
			if (_pointer != IntPtr.Zero) {
				CommonNameGroupPrecautionEppList_release(_pointer);
			}
		}
		
		public void Dispose()
		{
			CommonNameGroupPrecautionEppList_release(_pointer);
			_pointer = IntPtr.Zero;
		}
		
		#region property Messages ( Readonly )
		/// <summary>
		/// Each read makes a separate native call, so two reads give two distinct MessageList
		/// objects.
		/// </summary>
		public MessageList Messages {
			get {
				return new DorroRo.Domain.MessageList(
					CommonNameGroupPrecautionEppList_getMessages(_pointer));
			}
		}
		#endregion
		#region property Precautions ( Readonly )
		/// <summary>
		/// Same pattern as Messages: a new PrecautionEppPairList per read, built on the pointer the
		/// library returns.
		/// </summary>
		public PrecautionEppPairList Precautions {
			get {
				return new DorroRo.Domain.PrecautionEppPairList(
					CommonNameGroupPrecautionEppList_getPrecautions(_pointer));
			}
		}
		#endregion
		
		#region property Homogeneous ( Readonly )
		public bool Homogeneous {
			get {
				// The char result counts as true whenever it is above zero.
				return (CommonNameGroupPrecautionEppList_isHomogeneous(_pointer) > 0);
			}
		}
		#endregion
	}
}
