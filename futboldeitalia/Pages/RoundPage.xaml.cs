/*
 * The page constructor builds six score-widget URLs for the Italian league tiers, cup and super
 * cup, and loads each into a named XAML element through SetWebView. Each URL carries the stored
 * timezone plus fixed styling parameters, and the page width comes from App.WebViewWidth.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoundPage : ToolbarPage
    {
        public RoundPage()
        {
            // The named elements such as PrimeraDivision are only assigned by InitializeComponent,
            // so it must run before any SetWebView call.
            InitializeComponent();
            // The "timezone" entry must already be in App.Current.Properties, because the indexer
            // throws when the key is absent. The ?. operator only turns a stored null into an
            // empty timezone value, and the value is appended to the query string without
            // encoding.
            string link = "https://www.fctables.com/italy/serie-a/iframe/?type=league-scores&lang_id=2&country=108&template=17&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The height passed here, 360, matches the height in the URL, so the view and the
            // widget agree on size.
            PrimeraDivision.SetWebView(link, App.WebViewWidth, 360);

            link = "https://www.fctables.com/italy/serie-b/iframe/?type=league-scores&lang_id=2&country=108&template=42&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            SegundaDivision.SetWebView(link, App.WebViewWidth, 360);

            link = "https://www.fctables.com/italy/serie-c1-a/iframe/?type=league-scores&lang_id=2&country=108&template=83&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=400&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            TerceraDivision.SetWebView(link, App.WebViewWidth, 400);

            link = "https://www.fctables.com/italy/serie-c2/iframe/?type=league-scores&lang_id=2&country=108&template=647&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=500&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // This widget is the tallest at 500, again matching its URL height.
            CuartaDivision.SetWebView(link, App.WebViewWidth, 500);

            link = "https://www.fctables.com/italy/coppa-italia/iframe/?type=league-scores&lang_id=2&country=108&template=77&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            Copa.SetWebView(link, App.WebViewWidth, 360);

            link = "https://www.fctables.com/italy/super-cup/iframe/?type=league-scores&lang_id=2&country=108&template=143&stage=&team=&timezone=" + App.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=67&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The super cup widget uses a height of only 67, which matches height=67 in its URL.
            SuperCopa.SetWebView(link, App.WebViewWidth, 67);
        }
    }
}
