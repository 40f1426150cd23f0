// Stand-in for the licence providers of Spire.Pdf and Spire.Doc (commercial, not served). The
// stand-in has no licensing of its own: the key given is taken and unlocks nothing.
namespace Spire.Pdf.License
{
    public static class LicenseProvider
    {
        public static void SetLicenseKey(string key)
        {
        }
    }
}

namespace Spire.Doc.License
{
    public static class LicenseProvider
    {
        public static void SetLicenseKey(string key)
        {
        }
    }
}
