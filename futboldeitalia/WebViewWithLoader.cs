using Xamarin.Forms;

namespace futboldeitalia
{
    /// <summary>
    /// A web widget with an activity indicator that runs until the page has loaded.
    /// </summary>
    public class WebViewWithLoader : ContentView
    {
        readonly WebView webView = new WebView();
        readonly ActivityIndicator loader = new ActivityIndicator { IsRunning = true };

        public WebViewWithLoader()
        {
            webView.Navigated += (sender, e) => loader.IsRunning = false;
            Content = new Grid { Children = { webView, loader } };
        }

        public void SetWebView(string url, int width, int height)
        {
            webView.Source = url;
            WidthRequest = width;
            HeightRequest = height;
        }
    }
}
