// Stand-in for the Syncfusion.Licensing package (no registry here serves it): the member the app calls, nothing more.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        // The key the app registered, kept as it was given.
        public static string RegisteredKey { get; private set; }

        public static void RegisterLicense(string licenseKey)
        {
            RegisteredKey = licenseKey;
        }
    }
}
