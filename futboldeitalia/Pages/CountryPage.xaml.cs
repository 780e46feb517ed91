/*
 * Fills a page of embedded web views with a competition's group tables, top scorers and score
 * list, one view per element declared in the XAML. Everything happens in the constructor: once the
 * XAML is loaded, each named view receives a fixed widget URL and a display height through
 * SetWebView. The nine group tables share one URL template that differs by its stage value. The
 * scorers view uses a top-scorers variant, and the round view builds its URL from a timezone kept
 * in the application's properties.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CountryPage : ToolbarPage
    {
        /// <summary>
        /// Runs all setup synchronously during construction, so every view has its URL assigned by
        /// the time the constructor returns.
        /// </summary>
        public CountryPage()
        {
            // Must come first because it loads the XAML and sets the named fields GroupA through
            // GroupI, Scorers and Round. Those fields are null until then, so a SetWebView call
            // placed before this line would throw a NullReferenceException.
            InitializeComponent();

            // GroupA
            String url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31608&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // Width comes from App.WebViewWidth, while the height argument 197 repeats the URL's
            // height=197. The URL separately asks for width=320, so resizing means changing both
            // the argument and the query values.
            this.GroupA.SetWebView(url, App.WebViewWidth, 197);

            // GroupB
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31609&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // Same template as GroupA except for the stage value, which goes up by one per group,
            // from 31608 here to 31616 for GroupI. Adding a group needs both a new stage value and
            // a new named view in the XAML.
            this.GroupB.SetWebView(url, App.WebViewWidth, 197);

            // GroupC
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31610&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupC.SetWebView(url, App.WebViewWidth, 197);

            // GroupD
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31611&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupD.SetWebView(url, App.WebViewWidth, 197);

            // GroupE
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31612&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupE.SetWebView(url, App.WebViewWidth, 197);

            // GroupF 
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31613&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupF.SetWebView(url, App.WebViewWidth, 197);

            // GroupG
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31614&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupG.SetWebView(url, App.WebViewWidth, 197);

            // GroupH
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31615&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupH.SetWebView(url, App.WebViewWidth, 197);

            // GroupI
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=table&lang_id=4&country=689&stage=31616&team=&timezone=Europe/Madrid&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            this.GroupI.SetWebView(url, App.WebViewWidth, 197);

            // Scorers
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=top-scorers&lang_id=4&country=689&stage=&team=&timezone=Europe/Madrid&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=340&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=ebe7e7&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // Uses type=top-scorers with limit=10 and an empty stage, so the list is not tied to a
            // single group. Its height of 340 again matches the URL's height=340.
            this.Scorers.SetWebView(url, App.WebViewWidth, 340);

            // Round
            var timezone = Xamarin.Forms.Application.Current.Properties["timezone"]?.ToString();
            // The Properties indexer throws KeyNotFoundException if "timezone" was never stored.
            // The ?. only covers a stored null, which leaves timezone null, and the concatenation
            // then produces an empty timezone= parameter. The other URLs hard-code Europe/Madrid,
            // but this one follows the saved setting.
            url = "https://www.fctables.com/worldcupqualificationeu/iframe/?type=league-scores&lang_id=4&country=689&stage=&team=&timezone=" + timezone + "&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&scoreb=4f8e3a&scorefc=FFFFFF&sgdcoreb=4f8e3a&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
            // Height 440 matches height=440 in the URL, making this the tallest view on the page.
            this.Round.SetWebView(url, App.WebViewWidth, 440);
        }
    }
}
