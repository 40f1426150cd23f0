/*
 * Routes CefSharp browser requests and navigations through fixed rules, and checks URLs against a
 * locally stored ad-host list. CustomRequestHandler answers each browser callback with a set
 * value. It passes local file and CDA-scheme requests to default handling and gives every other
 * request a new CustomResourceRequestHandler. It also cancels history and locked link navigations.
 * AdBlock reads the host file lazily on the first IsAd call, keeps the parsed domains in a static
 * list for the life of the process, and matches a URL's host against that list.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using WeifenLuo.WinFormsUI.Docking;

namespace Bravizo.Helpers
{
    internal class CustomRequestHandler : IRequestHandler
    {
        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            return true;
        }

        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser,
                                                                IBrowser browser,
                                                                IFrame frame,
                                                                IRequest request,
                                                                bool isNavigation,
                                                                bool isDownload,
                                                                string requestInitiator,
                                                                ref bool disableDefaultHandling)
        {
            if (request.Url.StartsWith("file:///"))
            {
                return null;
            }
            else if (request.Url.StartsWith(CDARessourceSchemeHandler.SchemeName + "://" + CDARessourceSchemeHandler.DomainName + "/"))
            {
                return null;
            }
            else
                return new CustomResourceRequestHandler();
        }

        public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
        {
            // ForwardBack is a qualifier bit combined with the core transition type, so it is
            // tested with a mask; returning true cancels the navigation, so back and forward moves
            // through history never load.
            if (((int)request.TransitionType & (int)TransitionType.ForwardBack) == (int)TransitionType.ForwardBack)
            {
                return true;
            }
            else if (request.TransitionType == TransitionType.LinkClicked && ((CEFWebBrowser)chromiumWebBrowser).Locked)
            {
                if (request.Url.StartsWith("mailto:") || request.Url.StartsWith("http") || request.Url.StartsWith("www."))
                {
                    Process.Start(request.Url);
                }

                return true;
            }
            // Any other navigation, including link clicks in an unlocked browser, goes ahead.
            return false;
        }

        /// <summary>
        /// Returning false makes CefSharp cancel a request whose certificate fails validation.
        /// </summary>
        public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            return false;
        }

        public void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        /// <summary>
        /// Returning true cancels every attempt to open a URL in a new tab or window.
        /// </summary>
        public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return true;
        }

        public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
        {
        }

        public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            return false;
        }
    }

    static class AdBlock
    {
        /// <summary>
        /// When set to false, IsAd returns false, but the first call still loads the domain list.
        /// </summary>
        public static bool _BlockAds { get; set; } = true;

        // File name where ad host file is stored.
        private static string TAG = "AdBlock";
        /// <summary>
        /// Looked up as cef/rules/adservers.txt under the entry assembly's folder.
        /// </summary>
        private static string BLOCKED_DOMAINS_LIST_FILE_NAME = "adservers.txt";


        // Hosts redirection.
        private static string LOCAL_IP_V4 = "127.0.0.1";
        private static string LOCAL_IP_V4_ALT = "0.0.0.0";
        private static string LOCAL_IP_V6 = "::1";
        private static string LOCALHOST = "localhost";

        private static string COMMENT = "#";

        // Host files.
        private static string TAB = "\t";
        private static string SPACE = " ";
        private static string EMPTY = "";

        /// <summary>
        /// Null until the first IsAd call and never reloaded after that, so an empty list from a
        /// missing file stays cached until the process restarts.
        /// </summary>
        private static List<string> _BlockedDomainsList = null;

        public static bool IsAd(string url)
        {
            // An IOException while loading propagates out of IsAd and leaves the field null, so
            // the next call tries to load again.
            if (_BlockedDomainsList == null)
                _BlockedDomainsList = GetBlockedDomains();

            if (!_BlockAds || _BlockedDomainsList.Count == 0 || string.IsNullOrEmpty(url))
            {
                return false;
            }

            string domainName;

            try
            {
                // Malformed URLs, or strings shorter than the offset GetDomainName searches from,
                // throw here and count as not an ad.
                domainName = GetDomainName(url);
            }
            catch (Exception ex)
            {
                Console.WriteLine("URL '" + url + "' is invalid" + ex.Message);
                return false;
            }

            // Only an exact host match counts, so "ads.example.com" is not blocked by a listed
            // "example.com"; the host file entries themselves are not lowercased.
            return _BlockedDomainsList.Contains(domainName.ToLower(System.Globalization.CultureInfo.CurrentCulture));
        }

        private static string GetDomainName(string url)
        {
            int index = url.IndexOf('/', 8);
            if (index != -1)
            {
                url = url.Substring(0, index);
            }
            Uri uri = new Uri(url);
            string domain = uri.Host;
            if (domain == null)
            {
                return url;
            }
            return domain.StartsWith("www.") ? domain.Substring(4) : domain;
        }

        /// <summary>
        /// Parses a hosts-style file into one flat list of domain names, in file order, with
        /// duplicates kept.
        /// </summary>
        private static List<string> GetBlockedDomains()
        {
            // The main list is used to load ad host file's
            List<string> domainsList = new List<string>();
            string cefFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            FileInfo fileInfo = new FileInfo(Path.Combine(cefFolder,"cef","rules",BLOCKED_DOMAINS_LIST_FILE_NAME));
            if (!fileInfo.Exists)
                return domainsList;

            try
            {
                using (StreamReader reader = new StreamReader(fileInfo.OpenRead(), System.Text.Encoding.UTF8))
                {
                    string line;
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();
                        if (!string.IsNullOrEmpty(line) && !line.StartsWith(COMMENT))
                        {//ignore comment lines
                         // a line may look like
                         // 127.0.0.1  # some comments might `also come`
                         // so try to remove all occurrences
                            line = line.Replace(LOCAL_IP_V4, EMPTY).Replace(LOCAL_IP_V4_ALT, EMPTY).Replace(LOCAL_IP_V6, EMPTY).Replace(TAB, EMPTY);

                            // remove any comments stored in line
                            int indexOfComment = line.IndexOf(COMMENT);
                            if (indexOfComment >= 0)
                            {
                                // #text ignore text after #
                                // text# remove #
                                line = line.Substring(0, indexOfComment);
                            }
                            // by chance some ad domains are multiple times
                            // we have to separate each one of them and add to
                            // list
                            line = line.Trim();
                            if (!string.IsNullOrEmpty(line) && !line.Equals(LOCALHOST)) // add if it is not empty
                            {
                                while (line.Contains(SPACE))
                                {
                                    int index = line.IndexOf(SPACE);

                                    string domain = line.Substring(0, index);
                                    domainsList.Add(domain.Trim());
                                    line = line.Substring(index).Trim(); //reasign line
                                }
                                domainsList.Add(line.Trim()); // add the last one
                            }
                        }
                    }
                }
            }

            catch (IOException e)
            {
                // IOException is passed on to the caller, while other exceptions such as access
                // errors go up unchanged because they are not caught here.
                throw e;
            }
            return domainsList;
        }
    }
}
