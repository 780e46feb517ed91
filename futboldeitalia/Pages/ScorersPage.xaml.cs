/*
 * Builds a page that shows four top-scorer tables, each loaded from an embeddable fctables.com
 * page into a control named in the XAML. The constructor points each control at its own URL,
 * passing the shared App.WebViewWidth and a fixed height.
 */
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ScorersPage : ToolbarPage
	{
		public ScorersPage()
		{
			// The XAML-named controls exist only after InitializeComponent, so it must run before
			// any SetWebView call.
			InitializeComponent();

			// The height passed on the next line, 297, matches this URL's height=297 parameter;
			// the other three tables use 360 in both places.
			string url = "https://www.fctables.com/italy/serie-a/iframe/?type=top-scorers&lang_id=2&country=108&template=17&stage=28921&team=&timezone=Europe/Rome&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=297&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
			PrimeraDivision.SetWebView(url, App.WebViewWidth, 297);

			// One url variable is reused; the URLs differ in league path, template and stage,
			// which only the first sets.
			url = "https://www.fctables.com/italy/serie-b/iframe/?type=top-scorers&lang_id=2&country=108&template=42&stage=&team=&timezone=Europe/Rome&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
			SegundaDivision.SetWebView(url, App.WebViewWidth, 360);

			url = "https://www.fctables.com/italy/serie-c1-a/iframe/?type=top-scorers&lang_id=2&country=108&template=83&stage=&team=&timezone=Europe/Rome&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
			TerceraDivision.SetWebView(url, App.WebViewWidth, 360);

			// Styling parameters are identical across all four URLs.
			url = "https://www.fctables.com/italy/coppa-italia/iframe/?type=top-scorers&lang_id=2&country=108&template=77&stage=&team=&timezone=Europe/Rome&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=360&font=Verdana&fs=12&lh=22&bg=9bc68d&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=4f8e3a&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF";
			Copa.SetWebView(url, App.WebViewWidth, 360);
		}
	}
}
