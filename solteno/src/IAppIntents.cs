/*
 * Declares one platform hook that reports whether it handled a webview URI.
 */
using Xamarin.Forms;

namespace solteno
{
    public interface IAppIntents
    {
        bool HandleWebviewUri(string uri);
    }
}
