/*
 * Reads SMR data for a product from the dorroro library through a native handle stored by
 * GetInstance. One call returns SMR and ASMR content as HTML text, and the other returns the
 * product's SMR records as an SmrList.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class SmrService : AbstractDalverexService<SmrService>
    {
        #region PInvoke
        [DllImport("dorroro")]
        static extern IntPtr SmrService_getSmrAsmrAsHTML(IntPtr vapi, int productId);

        [DllImport("dorroro")]
        static extern IntPtr SmrService_searchByProductId(IntPtr vapi, int productId);
        #endregion

        /// <summary>
        /// Native handle passed to both queries. It is IntPtr.Zero until GetInstance sets it.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Keeps the handle and returns this same object, so later calls use the handle given here.
        /// </summary>
        internal override SmrService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public string GetSmrAsmrAsHTML(int productId)
        {
            string result;
            // The native call returns a string that managed code must copy and then free itself.
            IntPtr pResult = SmrService_getSmrAsmrAsHTML(vapi, productId);
            if (pResult != IntPtr.Zero)
            {
                // The text is copied into managed memory before the release on the next line,
                // because reading the pointer after the release would use freed memory.
                result = Marshal.PtrToStringAnsi(pResult);
                ProductLine.String_release(pResult);
            }
            else
                result = "";
            return result;
        }

        /// <summary>
        /// Returns the product's SMR records, or null when native code returns zero.
        /// </summary>
        public Domain.SmrList SearchByProductId(int productId)
        {
            var p = SmrService_searchByProductId(vapi, productId);
            return p != IntPtr.Zero ? new Domain.SmrList(p) : null;
        }
    }
}
