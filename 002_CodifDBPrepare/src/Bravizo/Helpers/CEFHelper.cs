using CefSharp;
using CefSharp.WinForms;

namespace Bravizo.Helpers
{
    /// <summary>
    /// Navigateur intégré des vues : Locked fait ouvrir les liens cliqués hors du navigateur
    /// (CustomRequestHandler), blockAds fait refuser les adresses de la liste AdBlock.
    /// </summary>
    public class CEFWebBrowser : ChromiumWebBrowser
    {
        public bool Locked { get; set; }
        public bool BlockAds { get; set; }

        public CEFWebBrowser(bool locked, bool blockAds)
        {
            Locked = locked;
            BlockAds = blockAds;
            RequestHandler = new CustomRequestHandler();
        }
    }

    public static class CEFHelper
    {
        /// <summary>
        /// Démarre CEF une seule fois pour le processus ; null garde le cache et la langue par défaut.
        /// </summary>
        public static void InitCEF(string cachePath, string locale)
        {
            if (!Cef.IsInitialized)
                Cef.Initialize(new CefSettings { CachePath = cachePath, Locale = locale });
        }
    }

    /// <summary>
    /// Schéma des ressources des documents CDA (cda://ressources/...), servies sans passer par le
    /// filtre des requêtes.
    /// </summary>
    public static class CDARessourceSchemeHandler
    {
        public const string SchemeName = "cda";
        public const string DomainName = "ressources";
    }

    /// <summary>
    /// Requêtes des pages : une adresse de la liste AdBlock n'est pas chargée quand le navigateur
    /// bloque la publicité.
    /// </summary>
    internal class CustomResourceRequestHandler : IResourceRequestHandler
    {
        public CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (chromiumWebBrowser is CEFWebBrowser cef && cef.BlockAds && AdBlock.IsAd(request.Url))
                return CefReturnValue.Cancel;
            return CefReturnValue.Continue;
        }
    }
}
