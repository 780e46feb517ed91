/*
 * Builds a page with two live score tables, each a localized heading above an embedded web view
 * loaded from a score-widget URL.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
    public partial class LatinAmericaPage : ToolbarPage
    {
        public LatinAmericaPage()
        {
            // Must run first, because it creates the labels and web views set below.
            InitializeComponent();

            ChampionsLeagueLabel.Text = Localization.AppResources.ChampionsLeague + " " + Localization.AppResources.EnVivo;
            // The timezone key must exist in the application properties; a null value leaves the
            // timezone parameter empty.
            string url = "https://www.fctables.com/championsleague/iframe/?type=league-scores&lang_id=4&country=5&stage=&timezone=" + Application.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=448&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The height passed here matches the URL's height parameter of 448.
            ChampionsLeague.SetWebView(url, App.WebViewWidth, 448);

            EuropeLeagueLabel.Text = Localization.AppResources.EuropaLeague + " " + Localization.AppResources.EnVivo;
            url = "https://www.fctables.com/europaleague/iframe/?type=league-scores&lang_id=4&country=35&stage=&timezone=" + Application.Current.Properties["timezone"]?.ToString() + "&time=24&width=320&height=522&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The height is 522 here, again matching its URL's height parameter.
            EuropeLeague.SetWebView(url, App.WebViewWidth, 522);
        }
    }
}
