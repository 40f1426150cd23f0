/*
 * Wraps a native IPTC item list by handle, exposing its entries as strings by position or by
 * record number and data set. Every member forwards to a TIEIPTCInfoList call. The two-key indexer
 * and the two-key Delete find a position with IndexOf, then reuse the position-based members.
 * Strings that are read are copied from a native UTF-16 buffer, which is then released with
 * IEFreeMem.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    public class IPTC_Info
    {
        private ulong handle;

        public IPTC_Info(ulong handle_)
        {
            handle = handle_;
        }

        public string this[int index]
        {
            get
            {
                // The text is copied out before the buffer is freed, because the pointer is not
                // valid after IEFreeMem.
                IntPtr p = TIEIPTCInfoList.TIOParamsValsIPTCGetStringItem(handle, index);
                string o = Marshal.PtrToStringUni(p);
                TImageEnViewContainer.IEFreeMem(p);
                return o;
            }
            set
            {
                TIEIPTCInfoList.TIOParamsValsIPTCSetStringItem(handle, index, value);
            }
        }

        public string this[int recordNumber, int dataSet]
        {
            get
            {
                return this[IndexOf(recordNumber, dataSet)];
            }
            set
            {
                this[IndexOf(recordNumber, dataSet)] = value;
            }
        }

        public int IndexOf(int recordNumber, int dataSet)
        {
            return TIEIPTCInfoList.TIOParamsValsIPTCIndexOf(handle, recordNumber, dataSet);
        }

        public int AddStringItem(int recordNumber, int dataSet, string item)
        {
            return TIEIPTCInfoList.TIOParamsValsIPTCAddStringItem(handle, recordNumber, dataSet, item);
        }

        public void InsertStringItem(int index, int recordNumber, int dataSet, string item)
        {
            TIEIPTCInfoList.TIOParamsValsIPTCInsertStringItem(handle, index, recordNumber, dataSet, item);
        }

        public void Clear()
        {
            TIEIPTCInfoList.TIOParamsValsIPTCClear(handle);
        }

        public void Delete(int index)
        {
            TIEIPTCInfoList.TIOParamsValsIPTCDeleteItem(handle, index);
        }

        public void Delete(int recordNumber, int dataSet)
        {
            int index;

            // Each pass runs IndexOf again because deleting shifts later positions. The loop stops
            // at the first negative result, so every entry with this record number and data set is
            // removed. Example: three matches mean three deletions, and a fourth lookup ends the
            // loop.
            while ((index = IndexOf(recordNumber, dataSet)) >= 0)
                Delete(index);
        }

        public int Count
        {
            get
            {
                return TIEIPTCInfoList.TIOParamsValsIPTCGetCount(handle);
            }
        }

        public void CopyTo(IPTC_Info destIPTC_Info)
        {
            // Unlike the DICOM wrapper's copy, this call takes the source handle first and the
            // destination second.
            TIEIPTCInfoList.TIOParamsValsIPTCCopyTo(handle, destIPTC_Info.handle);
        }

        public int GetRecordNumber(int index)
        {
            return TIEIPTCInfoList.TIOParamsValsIPTCGetRecordNumber(handle, index);
        }

        public int GetDataSet(int index)
        {
            return TIEIPTCInfoList.TIOParamsValsIPTCGetDataSet(handle, index);
        }
    }
}
