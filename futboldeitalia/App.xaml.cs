using System;
using System.Globalization;
using Xamarin.Forms;
using futboldeitalia.Localization;
using futboldeitalia.MasterDetailNavigation;

namespace futboldeitalia
{
    public partial class App : Application
    {
        /// <summary>
        /// Read by each AdBanner when it is built.
        /// </summary>
        public static bool ShowAds { get; set; } = true;

        /// <summary>
        /// The width every widget URL asks for (width=320).
        /// </summary>
        public static int WebViewWidth { get; set; } = 320;

        public App()
        {
            InitializeComponent();

            // The Round, Country and Latin America pages read the stored time zone.
            if (!Properties.ContainsKey("timezone"))
            {
                Properties["timezone"] = TimeZoneInfo.Local.Id;
            }
            // TranslateExtension reads the stored language itself; AppResources follows the culture.
            if (Properties.ContainsKey("language"))
            {
                DependencyService.Get<ILocalize>().SetLocale(new CultureInfo(Properties["language"].ToString()));
            }

            MessagingCenter.Subscribe<App, Page>(this, "HomeButtonClicked", (sender, page) => ((MainNavPage)MainPage).Show(page));
            MessagingCenter.Subscribe<EventArgs>(this, "OpenCloseMenu", sender =>
            {
                var mainNavPage = (MainNavPage)MainPage;
                mainNavPage.IsPresented = !mainNavPage.IsPresented;
            });

            MainPage = new MainNavPage();
        }
    }
}
