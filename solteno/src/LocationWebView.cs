using Xamarin.Forms;

namespace solteno
{
    public class LocationWebView: WebView
    {
        public LocationWebView()
        {
            //the platform opens the links it takes (tel:, mailto:, ...) with the phone's apps
            Navigating += (sender, e) =>
            {
                if (DependencyService.Get<IAppIntents>()?.HandleWebviewUri(e.Url) == true)
                {
                    e.Cancel = true;
                }
            };
        }
    }
}
