/*
 * Builds a page of four league standings tables, each loaded from a remote embeddable table page
 * into one of the controls declared in the page's XAML. The constructor first inflates the XAML,
 * then hands each control a query-string URL together with the shared App.WebViewWidth and a fixed
 * height. The four SetWebView calls do not depend on each other, but all of them must come after
 * InitializeComponent.
 */
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PositionsPage : ToolbarPage
    {
        public PositionsPage()
        {
            // This must run first, because it creates PrimeraDivision and the other named controls
            // used below.
            InitializeComponent();

            // https://www.fctables.com/italy/serie-a/iframe/?type=table&lang_id=2&country=108&template=17&stage=&team=&timezone=Europe/Rome&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=547&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF

            var webViewUri =
                "https://www.fctables.com/italy/serie-a/iframe/?type=table&lang_id=2&country=108&template=17&stage=&team=&timezone=Europe/Rome&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=547&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The height argument matches the height=547 in the URL, so the requested table and
            // its host control have the same height.
            this.PrimeraDivision.SetWebView(webViewUri, App.WebViewWidth, 547);

            // The variable is reused. Only the league segment of the path and the template value
            // differ from the previous URL.
            webViewUri =
                "https://www.fctables.com/italy/serie-b/iframe/?type=table&lang_id=2&country=108&template=42&stage=&team=&timezone=Europe/Rome&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=547&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.SegundaDivision.SetWebView(webViewUri, App.WebViewWidth, 547);

            webViewUri =
                "https://www.fctables.com/italy/serie-c1-a/iframe/?type=table&lang_id=2&country=108&template=83&stage=&team=&timezone=Europe/Rome&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=547&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.TerceraDivision.SetWebView(webViewUri, App.WebViewWidth, 547);

            // Unlike the other three URLs, this one requests height=497, and the call below passes
            // the same 497.
            webViewUri =
                "https://www.fctables.com/italy/serie-c2/iframe/?type=table&lang_id=2&country=108&template=647&stage=&team=&timezone=Europe/Rome&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=497&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // The width comes from App.WebViewWidth, not from the width=320 in the URL, so the
            // control can be wider or narrower than the table it requests.
            this.CuartaDivision.SetWebView(webViewUri, App.WebViewWidth, 497);
        }
    }
}
