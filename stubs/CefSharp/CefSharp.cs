// Stand-in for CefSharp (Chromium Embedded Framework for .NET, not served): the request-handling
// interfaces and enums that Bravizo's CustomRequestHandler and CustomResourceRequestHandler
// implement, with only the members they use, and Cef's start-up. Own code; no Chromium behind it:
// the browser control is ChromiumWebBrowser (WinForms/ChromiumWebBrowser.cs).
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CefSharp
{
    public interface IBrowser { }
    public interface IFrame { }
    public interface IAuthCallback { }
    public interface ISslInfo { }
    public interface IRequestCallback { }
    public interface ISelectClientCertificateCallback { }

    public enum CefErrorCode { }
    public enum CefTerminationStatus { }
    public enum WindowOpenDisposition { }

    /// <summary>How a navigation started: a core type, plus ForwardBack when it comes from the history.</summary>
    [Flags]
    public enum TransitionType
    {
        LinkClicked = 0,
        Explicit = 1,
        ForwardBack = 0x01000000
    }

    public enum CefReturnValue
    {
        Cancel = 0,
        Continue = 1
    }

    public interface IRequest
    {
        string Url { get; }
        TransitionType TransitionType { get; }
    }

    public interface IWebBrowser
    {
        /// <summary>Address of the page shown.</summary>
        string Address { get; }
        void LoadUrl(string url);
    }

    /// <summary>Asked by the browser before each navigation (OnBeforeBrowse: true cancels it) and for the
    /// handler of the page's resource request.</summary>
    public interface IRequestHandler
    {
        bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback);
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);
        bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback);
        void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser);
        bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture);
        void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status);
        void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser);
        bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback);
    }

    public interface IResourceRequestHandler
    {
        /// <summary>Cancel stops the load.</summary>
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
    }

    public class CefSettings
    {
        public string CachePath { get; set; }
        public string Locale { get; set; }
    }

    /// <summary>Start-up of the (absent) engine: only remembers that it was done, and with what.</summary>
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }
        public static CefSettings Settings { get; private set; }

        public static bool Initialize(CefSettings settings)
        {
            if (IsInitialized)
                return false;
            Settings = settings;
            IsInitialized = true;
            return true;
        }
    }

    public static class WebBrowserExtensions
    {
        /// <summary>Shows html through a data: URL (base64 or escaped text).</summary>
        public static void LoadHtml(this IWebBrowser browser, string html, bool base64Encode)
        {
            browser.LoadUrl(base64Encode
                ? "data:text/html;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes(html))
                : "data:text/html;charset=utf-8," + Uri.EscapeDataString(html));
        }
    }
}
