/*
 * Wraps a native DICOM tag list named by a 64-bit handle, exposing its tags as strings by position
 * or by group and element. Every member forwards to a TIEDicomTags call, and the handle is the
 * only state the class keeps. Members keyed by group and element first find a position with
 * IndexOf, then reuse the position-based members. Strings come back as native UTF-16 buffers that
 * are copied into managed strings and then released with IEFreeMem.
 */
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    public class DICOM_Info
    {
        private ulong handle;

        public DICOM_Info(ulong handle_)
        {
            handle = handle_;
        }

        public string this[int index] { get 
        { 
            // PtrToStringUni copies the native buffer before IEFreeMem releases it; reading the
            // pointer after the free would touch released memory.
            System.IntPtr p = TIEDicomTags.TIOParamsValsDICOMTagsGetTagString(handle, index);
			string o = Marshal.PtrToStringUni(p);
			TImageEnViewContainer.IEFreeMem(p);
			return o;
        } }
		
		public string this[int group, int element]
		{
			get
			{
				return this[IndexOf(group, element)];
			}
		}
		public void Clear()
		{
			TIEDicomTags.TIOParamsValsDICOMTagsClear(handle);
		}
		public void Delete(int index)
		{
			TIEDicomTags.TIOParamsValsDICOMTagsDeleteTag(handle, index);
		}
		public void Delete(int group, int element)
		{
			 int index =0;
			// IndexOf runs again after each deletion because removing an entry shifts later
			// positions. The loop ends when IndexOf returns a negative value, so every matching
			// tag is removed. Example: two matching entries give two deletions, and a third lookup
			// then ends the loop.
			for(index = (IndexOf(group, element) ); 0 <= index;index = (IndexOf(group, element) ))
			{
				Delete(index);
			}

		}
		public int Count
		{
			get
			{
				return TIEDicomTags.TIOParamsValsDICOMTagsGetCount(handle);
			}
		}
		public void CopyTo(DICOM_Info destDICOM_Info)
		{
			// The destination handle comes first and this instance's handle second, so the tags
			// flow from this list into destDICOM_Info.
			TIEDicomTags.TIOParamsValsDICOMTagsAssign(destDICOM_Info.handle, handle );
		}
        public int IndexOf(int group, int element)
		{
            return TIEDicomTags.TIOParamsValsDICOMTagsIndexOf(handle, group, element);
		}
		public void DeleteGroup(int group)
		{
			TIEDicomTags.TIEDicomTagsDeleteGroup(handle, group);
		}
		public void DeleteTag(int group, int element, bool deleteAllInstances=false)
		{
			TIEDicomTags.TIEDicomTagsDeleteTag2(handle, group, element, deleteAllInstances);
		}
		public string GetTagDescription(int index)
		{
			System.IntPtr p = TIEDicomTags.TIEDicomTagsGetTagDescription(handle, index);
			string o = Marshal.PtrToStringUni(p);
			TImageEnViewContainer.IEFreeMem(p);
			return o;
		}
		public string GetTagDescription(int group, int element)
		{
			// No handle is passed, so the result depends only on the group and element numbers and
			// not on the tags this instance holds.
			System.IntPtr p = TIEDicomTags.TIEDicomTagsGetTagDescription2(group, element);
			string o = Marshal.PtrToStringUni(p);
			TImageEnViewContainer.IEFreeMem(p);
			return o;
		}
		public double GetTagNumeric(int index,double defaultValue=0)
		{
			return TIEDicomTags.TIEDicomTagsGetTagNumeric(handle, index, defaultValue);
		}
		public double GetTagNumeric(int group, int element, double defaultValue=0)
		{
			return TIEDicomTags.TIEDicomTagsGetTagNumeric2(handle, group, element, defaultValue);
		}

		public string GetTagString(int group, int element)
		{
			System.IntPtr p = TIEDicomTags.TIEDicomTagsGetTagString2(handle, group, element);
			string o = Marshal.PtrToStringUni(p);
			TImageEnViewContainer.IEFreeMem(p);
			return o;
		}
		private void SetTagNumeric(int group, int element, double value, bool replaceIfExist=false)
		{
			TIEDicomTags.TIEDicomTagsSetTagNumeric(handle, group, element, value, replaceIfExist);
		}
		private void SetTagString(int group, int element, string value, bool replaceIfExist=false)
		{
			TIEDicomTags.TIEDicomTagsSetTagString(handle, group, element, value, replaceIfExist);
		}

		private bool Sorted
		{
			get{
				// One native call serves both accessors: the getter passes false for both flags,
				// and the setter passes true along with the new value.
				return TIEDicomTags.TIEDicomTagsSorted(handle, false, false);
			}
			set{
				TIEDicomTags.TIEDicomTagsSorted(handle, true, value);
			}
		}

    }
}
