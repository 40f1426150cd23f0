/*
 * Queries Sfmg records held by the dorroro library through a native handle stored by GetInstance.
 * Searches by code, name or indication group return an SfmgList, and a search by id returns one
 * Sfmg. Two queries return lists of contra-indications or indication groups linked to an Sfmg.
 * When a native call returns zero, the method returns null.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class SfmgService : AbstractDalverexService<SfmgService>
    {
        #region PInvoke
        [DllImport("dorroro")]
        static extern IntPtr SfmgService_getContraIndication(IntPtr vapi, int sfmgId);

        [DllImport("dorroro")]
        static extern IntPtr SfmgService_getIndicationGroup(IntPtr vapi, int sfmgId);

        [DllImport("dorroro")]
        static extern IntPtr SfmgService_searchByCode(IntPtr vapi, 
            [MarshalAs(UnmanagedType.LPStr)] string code);

        [DllImport("dorroro")]
        static extern IntPtr SfmgService_searchById(IntPtr vapi, int sfmgId);

        [DllImport("dorroro")]
        static extern IntPtr SfmgService_searchByIndicationGroupId(IntPtr vapi, int indicationGroupId);

        [DllImport("dorroro")]
        static extern IntPtr SfmgService_searchByName(IntPtr vapi, 
            [MarshalAs(UnmanagedType.LPStr)] string name);
        #endregion

        /// <summary>
        /// Native handle passed to every query. It is IntPtr.Zero until GetInstance runs.
        /// </summary>
        private IntPtr vapi;

        /// <summary>
        /// Keeps the handle and hands back this same object, so every later query uses the handle
        /// given here.
        /// </summary>
        internal override SfmgService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Returns the contra-indications linked to the given Sfmg id as a ContraIndicationList, or
        /// null when native code returns zero.
        /// </summary>
        public Domain.ContraIndicationList GetContraIndication(int sfmgId)
        {
            var p = SfmgService_getContraIndication(vapi, sfmgId);
            return p != IntPtr.Zero ? new Domain.ContraIndicationList(p) : null;
        }

        /// <summary>
        /// Returns the indication groups linked to the given Sfmg id, wrapped in an
        /// IndicationGroupList.
        /// </summary>
        public Domain.IndicationGroupList GetIndicationGroup(int sfmgId)
        {
            var p = SfmgService_getIndicationGroup(vapi, sfmgId);
            return p != IntPtr.Zero ? new Domain.IndicationGroupList(p) : null;
        }

        /// <summary>
        /// The code is sent as a null-terminated ANSI string, and the result is a list because
        /// several records can match.
        /// </summary>
        public Domain.SfmgList SearchByCode(string code)
        {
            var p = SfmgService_searchByCode(vapi, code);
            return p != IntPtr.Zero ? new Domain.SfmgList(p) : null;
        }

        public Domain.Sfmg SearchById(int sfmgId)
        {
            var p = SfmgService_searchById(vapi, sfmgId);
            return p != IntPtr.Zero ? new Domain.Sfmg(p) : null;
        }

        /// <summary>
        /// This is the reverse of GetIndicationGroup: it goes from an indication group id to the
        /// Sfmg records in that group.
        /// </summary>
        public Domain.SfmgList SearchByIndicationGroupId(int indicationGroupId)
        {
            var p = SfmgService_searchByIndicationGroupId(vapi, indicationGroupId);
            return p != IntPtr.Zero ? new Domain.SfmgList(p) : null;
        }

        public Domain.SfmgList SearchByName(string name)
        {
            var p = SfmgService_searchByName(vapi, name);
            return p != IntPtr.Zero ? new Domain.SfmgList(p) : null;
        }
    }
}
