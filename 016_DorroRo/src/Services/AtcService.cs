using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Queries over the ATC tree through the native handle set by GetInstance.
    /// </summary>
    public class AtcService : AbstractDalverexService<AtcService>
    {
        private IntPtr vapi;

        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_findByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_getAllAtcs(IntPtr vapi, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_getChildren(IntPtr vapi, int atcId);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_getParent(IntPtr vapi, int atcId);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_getRootNode(IntPtr vapi);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_searchByCode(IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string code);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_searchById(IntPtr vapi, int atcId);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_searchByName(IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")] private static extern IntPtr AtcService_searchByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// Stores the handle and returns this same instance.
        /// </summary>
        internal override AtcService GetInstance(IntPtr vapi) { this.vapi = vapi; return this; }
        /// <summary>Find ATC classifications that are linked to a product.</summary>
        /// <returns>Atc linked to the product</returns>
        public AtcList FindByProductId(int productId)
        {
            
                // Returns null when the native side gives no list for the product.
                IntPtr result = AtcService_findByProductId(vapi, productId);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
        /// <summary>Retourne la liste des ATC paginés</summary>
        /// <returns>Paginolist</returns>
        public PagedResultAtc GetAllAtcs(int pageNumber, int pageSize)
        {
            
                // Page arguments are forwarded unchecked; null means no page object came back.
                IntPtr result = AtcService_getAllAtcs(vapi, pageNumber, pageSize);
                if (result != IntPtr.Zero)
                {
                    return new PagedResultAtc(result);
                }
                return null;
            
            
        }
        /// <summary>Get the list of ATC classifications linked to the current one</summary>
        /// <param name="atcId">Current atc identifier</param>
        /// <returns>The list of Atc classification linked to the Current one</returns>
        public AtcList GetChildren(int atcId)
        {
            
                // Gives the direct children of the node; null comes back when the native side
                // returns nothing.
                IntPtr result = AtcService_getChildren(vapi, atcId);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
        /// <summary>Get the direct parent ATC classification</summary>
        /// <param name="atcId">Atc identifier</param>
        /// <returns>Atc direct parent</returns>
        public Atc GetParent(int atcId)
        {
            
                // Null can mean either that there is no parent or that the id is unknown; the two
                // can't be told apart here.
                IntPtr result = AtcService_getParent(vapi, atcId);
                if (result != IntPtr.Zero)
                {
                    return new Atc(result);
                }
                return null;
            
            
        }
        /// <summary>
        ///  Get root node
        /// </summary>
        /// <returns>Atc root node</returns>
        public Atc GetRootNode()
        {
            
                // The root node is fetched without arguments and is the starting point for walking
                // down with GetChildren.
                IntPtr result = AtcService_getRootNode(vapi);
                if (result != IntPtr.Zero)
                {
                    return new Atc(result);
                }
                return null;
            
            
        }
        /// <summary>Search ATC classification list based on code</summary>
        /// <param name="code">Atc code</param>
        /// <returns>Partial ATC classification list</returns>
        public AtcList SearchByCode(string code)
        {
            
                // The code is sent as an ANSI string, and the result is a list of matches rather
                // than one exact match.
                IntPtr result = AtcService_searchByCode(vapi, code);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
        /// <summary>Search common name group ATC list related to a common name group</summary>
        /// <param name="commonNameGroupId">Identifier of the common name group</param>
        /// <returns>ATC list of a common name group</returns>
        public AtcList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            
                // Null means no native result for the group.
                IntPtr result = AtcService_searchByCommonNameGroupId(vapi, commonNameGroupId);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
        /// <summary>Search ATC classification based on id</summary>
        /// <param name="atcId">Atc id</param>
        /// <returns>ATC classification</returns>
        public Atc SearchById(int atcId)
        {
            
                // An unknown id gives null.
                IntPtr result = AtcService_searchById(vapi, atcId);
                if (result != IntPtr.Zero)
                {
                    return new Atc(result);
                }
                return null;
            
            
        }
        /// <summary>Search the ATC list by keyword</summary>
        /// <param name="name">Key word</param>
        /// <returns>List of ATC related to keyword</returns>
        public AtcList SearchByName(string name)
        {
            
                // The keyword is marshalled as ANSI.
                IntPtr result = AtcService_searchByName(vapi, name);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
        /// <summary>Search ATC classification list related to a product</summary>
        /// <param name="productId">Identifier of the product</param>
        /// <returns>Partial ATC classification list related to the product</returns>
        public AtcList SearchByProductId(int productId)
        {
            
                // Null means no native result for the product.
                IntPtr result = AtcService_searchByProductId(vapi, productId);
                if (result != IntPtr.Zero)
                {
                    return new AtcList(result);
                }
                return null;
            
            
        }
    }
}
