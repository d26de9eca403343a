using Android.App;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(solteno.Droid.AppIntents))]
namespace solteno.Droid
{
    /// <summary>
    /// Web links stay in the web view; any other link (tel:, mailto:, whatsapp:, ...) opens the phone's app for it.
    /// </summary>
    public class AppIntents : IAppIntents
    {
        public bool HandleWebviewUri(string uri)
        {
            var androidUri = Android.Net.Uri.Parse(uri);
            string scheme = (androidUri.Scheme ?? "").ToLowerInvariant();
            if (scheme == "http" || scheme == "https")
            {
                return false;
            }
            Application.Context.StartActivity(new Intent(Intent.ActionView, androidUri).AddFlags(ActivityFlags.NewTask));
            return true;
        }
    }
}
