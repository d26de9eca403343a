// Stand-in for the Syncfusion.Licensing package (no registry here serves it): the member the app calls, nothing more.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
