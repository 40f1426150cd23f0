/*
 * Wraps a native record that links a common name group to a side effect, with a frequency and an
 * id, all read through one stored handle. The two object properties return null when the library
 * hands back a zero pointer, while Frequency and Id return the native values directly. The handle
 * is released by Dispose or, failing that, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupSideEffect : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupSideEffect_getCommonNameGroup(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern DorroRo.Domain.Frequency CommonNameGroupSideEffect_getFrequency(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupSideEffect_getId(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupSideEffect_getSideEffect(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupSideEffect_release(IntPtr list);
		
		internal CommonNameGroupSideEffect(IntPtr pointer) : base(pointer)
		{
		}
		
		~CommonNameGroupSideEffect()
		{
			// Dispose sets the handle to IntPtr.Zero, so after Dispose this branch is skipped and
			// the handle is not released twice.
			if (_pointer != IntPtr.Zero) {
				CommonNameGroupSideEffect_release(_pointer);
			}
		}
		
		public void Dispose()
		{
			CommonNameGroupSideEffect_release(_pointer);
			_pointer = IntPtr.Zero;
		}
		
		#region property CommonNameGroup ( Readonly )
		/// <summary>
		/// A zero pointer means no linked group, and the caller gets null rather than a wrapper
		/// around an empty handle.
		/// </summary>
		public CommonNameGroup CommonNameGroup {
			get {
						IntPtr p = CommonNameGroupSideEffect_getCommonNameGroup(_pointer);
					
						if (p != IntPtr.Zero)
						{
							return new DorroRo.Domain.CommonNameGroup(p);
						}
					
						return null;
			}
		}
		#endregion
		#region property Frequency ( Readonly )
		/// <summary>
		/// The enum is returned by value straight from the native call, so no wrapper or release is
		/// involved.
		/// </summary>
		public DorroRo.Domain.Frequency Frequency {
			get {
				return 
					CommonNameGroupSideEffect_getFrequency(_pointer);
			}
		}
		#endregion
		#region property Id ( Readonly )
		public int Id {
			get {
				return 
					CommonNameGroupSideEffect_getId(_pointer);
			}
		}
		#endregion
		#region property SideEffect ( Readonly )
		/// <summary>
		/// Like CommonNameGroup: null for a zero pointer, otherwise a new SideEffect built on each
		/// read.
		/// </summary>
		public SideEffect SideEffect {
			get {
						IntPtr p = CommonNameGroupSideEffect_getSideEffect(_pointer);
					
						if (p != IntPtr.Zero)
						{
							return new DorroRo.Domain.SideEffect(p);
						}
					
						return null;
			}
		}
		#endregion
	}
}
