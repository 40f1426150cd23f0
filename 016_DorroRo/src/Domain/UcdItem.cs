/*
 * Wraps a native UcdItem record, exposing its id, its short and full names and a list of
 * active-substance information read through dorroro.dll, along with a typed list of such items.
 * Names are copied from native ANSI strings and are null when the native pointer is zero. The
 * substance list is wrapped anew on each read.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
		public class UcdItem : DalverexBean
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdItem_getActiveSubstanceInformations(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdItem_getFullName(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdItem_getId(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdItem_getName(IntPtr instance);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdItem_release(IntPtr list);

				/// <summary>
				/// Constructor
				/// </summary>
				/// <param name="pointer">memory location on unmanaged c++ side.</param>
				internal UcdItem(IntPtr pointer) : base(pointer) { }

				~UcdItem()
				{
						if (_pointer != IntPtr.Zero)
						{
								UcdItem_release(_pointer);
						}
				}

				/// <summary>
				/// Releases the native item and clears the handle, so the finalizer, which checks
				/// for a zero handle, does nothing afterwards.
				/// </summary>
				public void Dispose()
				{
						UcdItem_release(_pointer);
						_pointer = IntPtr.Zero;
				}

				public ActiveSubstanceInformationList ActiveSubstanceInformations {
						get {
								return new ActiveSubstanceInformationList(UcdItem_getActiveSubstanceInformations(_pointer));
						}
				}

				public string FullName {
						get {
								return Marshal.PtrToStringAnsi(UcdItem_getFullName(_pointer));
						}
				}

				public int Id {
						get {
								return UcdItem_getId(_pointer);
						}
				}

				public string Name {
						get {
								return Marshal.PtrToStringAnsi(UcdItem_getName(_pointer));
						}
				}

		}

		/// <summary>
		/// GetInstance wraps each native item pointer in a new UcdItem, which releases its native
		/// object through its own finalizer.
		/// </summary>
		public class UcdItemList : AbstractDalverexList<UcdItem>
		{
				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static IntPtr UcdItemList_getItem(IntPtr list, int index);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static int UcdItemList_getCount(IntPtr list);

				[DllImport("dorroro.dll", CharSet = CharSet.Ansi)]
				internal extern static void UcdItemList_release(IntPtr list);

				internal UcdItemList(IntPtr pointer) : base(pointer, UcdItemList_getItem, UcdItemList_getCount, UcdItemList_release) { }
				internal override UcdItem GetInstance(IntPtr value)
				{
						return new UcdItem(value);
				}
		}
}
