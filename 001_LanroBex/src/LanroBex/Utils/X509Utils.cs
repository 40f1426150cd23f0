/*
 * Helpers for X.509 certificates and host names. They find a signing certificate in the current
 * user's personal store, pull one field out of a certificate subject, and cut a URL down to its
 * main domain using a short built-in suffix list.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace LanroBex.Utils
{
    internal static class X509Utils
    {
        /// <summary>
        /// FindBySubjectName matches by substring, and the result is then narrowed to certificates
        /// allowing digital signature. With validOnly false, validity is not checked, so an expired
        /// certificate may be returned. Returns the first match or null, and the store is closed in
        /// finally even if Find throws.
        /// </summary>
        private static X509Certificate2 FindCertificateBySubject(string subject)
        {
            X509Certificate2 certificate = null;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection certificates = store.Certificates.Find(X509FindType.FindBySubjectName, subject, false);
                X509Certificate2Collection validCertificates = certificates.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
                if (validCertificates.Count >= 1)
                {
                    certificate = validCertificates[0];
                }
                return certificate;
            }
            finally
            {
                if (store != null)
                {
                    store.Close();
                }
            }
        }

        internal static string GetSubjectPartValue(X509Certificate certificate, string partName)
        {
            // Splits the subject on commas and takes the first trimmed piece starting with
            // partName and "=". For the subject "CN=Test, O=Org" and partName "O" it returns
            // "Org"; a missing part gives null.
            string val = certificate.Subject.Split(',').FirstOrDefault(t => t.Trim().StartsWith(partName + "="))?.Trim();
            return string.IsNullOrEmpty(val) ? null : val.Substring(partName.Length + 1);
        }

        /// <summary>
        /// Suffixes tried in order by GetMainDomain; the first one that matches decides how many
        /// labels are kept.
        /// </summary>
        static readonly private string[] CommonTlds = {
                "fr",
                "com", "org", "net", "int", "edu", "gov", "mil",
                "co.uk", "org.uk", "me.uk", "net.uk", "ac.uk", "sch.uk",
                "com.au", "net.au", "org.au", "edu.au", "gov.au"
            };

        public static string GetMainDomain(string url)
        {
            url = url.Trim();
            if (!url.Contains("://"))
                url = "https://" + url;

            Uri uri = new Uri(url);
            string host = uri.Host;

            if (Uri.CheckHostName(host) == UriHostNameType.IPv4 || Uri.CheckHostName(host) == UriHostNameType.IPv6 || host.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                return host;

            string[] parts = host.Split('.');
            int len = parts.Length;

            // Check compound TLDs (e.g., "edu.au" -> last 2 parts)
            for (int i = 0; i < CommonTlds.Length; i++)
            {
                var tldParts = CommonTlds[i].Split('.');
                // The length test requires at least one label before the suffix. A bare "co.uk"
                // host therefore falls through to the two-label default.
                if (parts.Length > tldParts.Length &&
                    parts.Skip(len - tldParts.Length).SequenceEqual(tldParts))
                {
                    return parts[len - tldParts.Length - 1] + "." + string.Join(".", tldParts);
                }
            }

            // Default to last two parts (e.g., "sub.example.com" -> "example.com")
            if (len >= 2)
                return parts[len - 2] + "." + parts[len - 1];

            return host;
        }
    }
}
