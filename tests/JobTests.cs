/*
 * End-to-end tests of what a user does: each test gets a MainNavPage from Start, reaches pages
 * through the menu or by tapping, and checks titles, translated texts, stored properties and the
 * URLs of the widgets shown. Where a test checks texts in one language, Device is called with a
 * culture name before Start. Properties written by one step, such as "timezone" and "language",
 * are read back by later steps or by a second Start.
 */
using System;
using System.Linq;
using futboldeitalia.Admob;
using futboldeitalia.Localization;
using futboldeitalia.MasterDetailNavigation;
using futboldeitalia.Pages;
using futboldeitalia.PopUps;
using Xamarin.Forms;
using Xunit;

namespace futboldeitalia.Tests
{
    /// <summary>One test a job of the app, each started through MainActivity.</summary>
    public class JobTests : Phone
    {
        [Fact]
        public void Start_ShowsTheMenuOverHomeAndStoresTheDeviceTimeZone()
        {
            MainNavPage main = Start();

            Assert.IsType<MainNavPageMaster>(main.Master);
            Assert.IsType<HomePage>(Shown(main));
            // Every test that checks "timezone=" in a widget URL relies on this device zone Id.
            Assert.Equal(TimeZoneInfo.Local.Id, Application.Current.Properties["timezone"]);
        }

        [Fact]
        public void SideMenu_OpensEachEntryAndItsCloseButtonClosesIt()
        {
            Device("es-ES");
            MainNavPage main = Start();
            // The two arrays run in parallel in menu order: entry 0 is HomePage titled "INICIO",
            // entry 6 is ConfigurationPage titled "AJUSTES" under es-ES.
            var pages = new[] { typeof(HomePage), typeof(PositionsPage), typeof(ScorersPage), typeof(RoundPage), typeof(CountryPage), typeof(LatinAmericaPage), typeof(ConfigurationPage) };
            var titles = new[] { "INICIO", "Posiciones", "Goleadores", "Jornada", "País", "América Latina", "AJUSTES" };

            for (int entry = 0; entry < pages.Length; entry++)
            {
                // The menu is opened before each pick so that the later check shows that the pick
                // itself closed it.
                main.IsPresented = true;
                Page page = OpenFromMenu(main, entry);
                Assert.IsType(pages[entry], page);
                Assert.Equal(titles[entry], page.Title);
                Assert.False(main.IsPresented);
                Assert.Null(((MainNavPageMaster)main.Master).ListView.SelectedItem);
            }

            main.IsPresented = true;
            // Single also proves the menu holds exactly one button.
            Button close = Find<Button>(main.Master).Single();
            Assert.True(close.IsVisible);
            close.SendClicked();
            Assert.False(main.IsPresented);
        }

        [Fact]
        public void Home_ShowsLanguageCompetitionsAndOpensItsThreePages()
        {
            Device("en-US");
            MainNavPage main = Start();
            var home = (HomePage)Shown(main);

            Assert.Equal("Football of Italy", home.Title);
            Assert.Equal("english.png", ((FileImageSource)home.FindByName<Image>("languageIcon").Source).File);
            Assert.Equal("English", home.FindByName<Label>("languageText").Text);
            Assert.StartsWith("On the first attempt to select a language", Find<Editor>(home).Single().Text);
            var competitions = home.FindByName<ListView>("competitionsListView");
            var rows = Rows(competitions).ToList();
            Assert.Equal(new[] { "First Division", "Second Division", "Third Division", "Fourth Division", "Cup", "Super Cup", "Champions League", "Europa League", "Country" }, rows);
            // Its own scrolling is hidden, so the list is as high as its rows.
            Assert.Equal(rows.Count * 30, competitions.HeightRequest);
            // The last label on the home page carries HTML markup.
            Assert.StartsWith("<b><u>Important Message", Find<Label>(home).Last().Text);

            // Taps 1 to 3 open standings, scorers and the round page; tap 0 opens the language
            // popup, as the language tests use it.
            Tap(home, 1);
            Assert.IsType<PositionsPage>(Shown(main));
            Tap(home, 2);
            Assert.IsType<ScorersPage>(Shown(main));
            Tap(home, 3);
            Assert.Equal("Round", Assert.IsType<RoundPage>(Shown(main)).Title);
        }

        [Fact]
        public void ChooseLanguage_StoresItAndOpensTheAppAgainInIt()
        {
            Device("en-US");
            // Tap 0 on the home page opens the language popup as the only modal page.
            Tap(Shown(Start()), 0);
            var popup = (LanguageSelectorPopUp)Application.Current.MainPage.Navigation.ModalStack.Single();
            Assert.Equal("Choose language", popup.Title);
            var languages = popup.FindByName<ListView>("languagesListView");
            // Under en-US the Italian entry still reads "Italiano", and the test pins that.
            Assert.Equal(new[] { "Spanish", "English", "Italiano" }, Rows(languages));

            // Row 2 is "it"; a null cell is enough because the popup's handler reads only the
            // selected item.
            languages.NotifyRowTapped(2, null);

            Assert.Equal("it", Application.Current.Properties["language"]);
            Assert.Empty(Application.Current.MainPage.Navigation.ModalStack);
            var main = (MainNavPage)Application.Current.MainPage;
            // The rebuilt menu shows Italian texts, with "CASA" for home.
            Assert.Equal("CASA", Rows(((MainNavPageMaster)main.Master).ListView).First());
            Assert.Equal("Italiano", Shown(main).FindByName<Label>("languageText").Text);
            // Tap 2 opens the scorers page, titled "Marcatori" in Italian.
            Tap(Shown(main), 2);
            Assert.Equal("Marcatori", Shown(main).Title);

            // Started again on an English device, the stored language wins.
            Device("en-US");
            main = Start();
            Assert.Equal("Calcio d'Italia", Shown(main).Title);
            // The competition rows follow the stored language as well: "Prima Divisione" instead
            // of "First Division".
            Assert.Equal("Prima Divisione", Rows(Shown(main).FindByName<ListView>("competitionsListView")).First());
        }

        [Fact]
        public void ChooseLanguage_CloseButtonChangesNothing()
        {
            MainNavPage main = Start();
            Tap(Shown(main), 0);

            // The popup's only button is its close button.
            Find<Button>(Application.Current.MainPage.Navigation.ModalStack.Single()).Single().SendClicked();

            Assert.Empty(Application.Current.MainPage.Navigation.ModalStack);
            // Closing keeps the same MainNavPage, whereas picking a language replaces it.
            Assert.Same(main, Application.Current.MainPage);
            Assert.False(Application.Current.Properties.ContainsKey("language"));
        }

        [Fact]
        public void Standings_ShowsFourDivisionTables()
        {
            // Menu entry 1 is the standings page; Widgets gives the URLs of its widgets.
            var urls = Widgets(OpenFromMenu(Start(), 1));

            Assert.Equal(new[] { "serie-a", "serie-b", "serie-c1-a", "serie-c2" }, urls.Select(League));
            Assert.All(urls, url => Assert.Contains("type=table", url));
        }

        [Fact]
        public void Scorers_ShowsFourTopScorerWidgets()
        {
            var urls = Widgets(OpenFromMenu(Start(), 2));

            Assert.Equal(new[] { "serie-a", "serie-b", "serie-c1-a", "coppa-italia" }, urls.Select(League));
            Assert.All(urls, url => Assert.Contains("/iframe/?type=top-scorers", url));
        }

        [Fact]
        public void Results_ShowsSixWidgetsInTheStoredTimeZone()
        {
            var urls = Widgets(OpenFromMenu(Start(), 3));

            Assert.Equal(new[] { "serie-a", "serie-b", "serie-c1-a", "serie-c2", "coppa-italia", "super-cup" }, urls.Select(League));
            Assert.All(urls, url => Assert.Contains("type=league-scores", url));
            // The trailing "&" makes the check match the whole zone Id rather than a prefix of a
            // longer Id.
            Assert.All(urls, url => Assert.Contains("timezone=" + TimeZoneInfo.Local.Id + "&", url));
        }

        [Fact]
        public void NationalTeam_ShowsNineGroupsScorersAndResultsInTheStoredTimeZone()
        {
            var urls = Widgets(OpenFromMenu(Start(), 4));

            Assert.Equal(11, urls.Count);
            // Nine group stages, 31608 to 31616, are read from the fourth part of each of the
            // first nine URLs split on '&'.
            Assert.Equal(Enumerable.Range(31608, 9).Select(stage => "stage=" + stage), urls.Take(9).Select(url => url.Split('&')[3]));
            Assert.Contains("/iframe/?type=top-scorers", urls[9]);
            Assert.Contains("type=league-scores", urls[10]);
            Assert.Contains("timezone=" + TimeZoneInfo.Local.Id + "&", urls[10]);
        }

        [Fact]
        public void EuropeanCups_ShowsBothLiveWidgetsInTheStoredTimeZone()
        {
            Device("es-ES");
            Page page = OpenFromMenu(Start(), 5);
            var urls = Widgets(page);

            // Under es-ES both labels end with the translated "EN VIVO".
            Assert.Equal("Champions League EN VIVO", page.FindByName<Label>("ChampionsLeagueLabel").Text);
            Assert.Equal("Europa League EN VIVO", page.FindByName<Label>("EuropeLeagueLabel").Text);
            Assert.Contains("/championsleague/", urls[0]);
            Assert.Contains("/europaleague/", urls[1]);
            Assert.All(urls, url => Assert.Contains("timezone=" + TimeZoneInfo.Local.Id + "&", url));
        }

        [Fact]
        public void Settings_ChosenTimeZoneIsStoredAndUsedByPagesOpenedAfterwards()
        {
            MainNavPage main = Start();
            var picker = Find<Picker>(OpenFromMenu(main, 6)).Single();
            Assert.Equal(TimeZoneInfo.Local.Id, picker.SelectedItem);

            // Setting SelectedIndex raises SelectedIndexChanged, so the page stores and saves
            // "Asia/Tokyo" before the round page is opened.
            picker.SelectedIndex = picker.ItemsSource.IndexOf("Asia/Tokyo");

            Assert.All(Widgets(OpenFromMenu(main, 3)), url => Assert.Contains("timezone=Asia/Tokyo&", url));
            // A second start still shows the chosen zone rather than the device zone.
            Assert.Equal("Asia/Tokyo", Find<Picker>(OpenFromMenu(Start(), 6)).Single().SelectedItem);
        }

        [Fact]
        public void Translation_FollowsTheDeviceWhenNoLanguageIsStoredAndShowsAMissingKey()
        {
            Device("it-IT");
            MainNavPage main = Start();

            Assert.Equal("Calcio d'Italia", Shown(main).Title);
            Assert.Equal("CASA", Rows(((MainNavPageMaster)main.Master).ListView).First());
            // A missing key comes back as the key itself, both through the XAML extension and
            // through the static lookup.
            Assert.Equal("NoSuchText", new TranslateExtension { Text = "NoSuchText" }.ProvideValue(null));
            Assert.Equal("NoSuchText", TranslateExtension.ProvideValue("NoSuchText"));
        }

        [Fact]
        public void AdBanners_ShowWhereShowAdsSaysSo()
        {
            MainNavPage main = Start();
            // Right after a start the home page has two visible banners.
            Assert.Equal(2, Find<AdBanner>(Shown(main)).Count(banner => banner.IsVisible));

            // Only a page opened after the flag is cleared is checked here.
            App.ShowAds = false;
            var banners = Find<AdBanner>(OpenFromMenu(main, 1)).ToList();

            Assert.Equal(3, banners.Count);
            Assert.All(banners, banner => Assert.False(banner.IsVisible));
        }

        /// <summary>
        /// In a URL that starts with a scheme and a host, splitting on '/' gives the scheme, an
        /// empty part, the host and one more part, so index 4 is the league slug that the tests
        /// compare.
        /// </summary>
        static string League(string url) => url.Split('/')[4];
    }
}
