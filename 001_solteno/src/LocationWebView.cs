using Xamarin.Forms;

namespace solteno
{
    public class LocationWebView: WebView
    {
        public LocationWebView()
        {
        }
    }
}
