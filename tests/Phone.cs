using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using futboldeitalia.Droid;
using futboldeitalia.MasterDetailNavigation;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace futboldeitalia.Tests
{
    /// <summary>
    /// Starts the app as Android does, with the property store in a temporary folder, and acts on it as a user's taps would.
    /// </summary>
    public abstract class Phone
    {
        static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "futboldeitalia-tests-" + Guid.NewGuid().ToString("N"));

        protected Phone()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
            CultureInfo.DefaultThreadCurrentCulture = null;
            CultureInfo.DefaultThreadCurrentUICulture = null;
            App.ShowAds = true;
        }

        /// <summary>Sets the device's language, as the phone's settings would.</summary>
        protected static void Device(string culture)
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(culture);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = null;
        }

        protected static MainNavPage Start()
        {
            Activity.Launch<MainActivity>();
            return (MainNavPage)Application.Current.MainPage;
        }

        protected static Page Shown(MainNavPage mainNavPage) => ((NavigationPage)mainNavPage.Detail).CurrentPage;

        protected static Page OpenFromMenu(MainNavPage mainNavPage, int entry)
        {
            ((MainNavPageMaster)mainNavPage.Master).ListView.NotifyRowTapped(entry, null);
            return Shown(mainNavPage);
        }

        /// <summary>The elements inside, in layout order.</summary>
        protected static IEnumerable<T> Find<T>(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Find<Element>(child))).OfType<T>();

        /// <summary>The views a finger can tap, in layout order.</summary>
        protected static void Tap(Page page, int tappable)
        {
            View view = Find<View>(page).Where(v => v.GestureRecognizers.Count > 0).ElementAt(tappable);
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);
        }

        protected static IEnumerable<string> Rows(ListView list) =>
            ((ITemplatedItemsView<Cell>)list).TemplatedItems.Select(cell => Find<Label>(((ViewCell)cell).View).Single().Text);

        /// <summary>Each web widget's address, checked to be sized as its address asks.</summary>
        protected static List<string> Widgets(Page page)
        {
            var urls = new List<string>();
            foreach (WebViewWithLoader widget in Find<WebViewWithLoader>(page))
            {
                string url = ((UrlWebViewSource)Find<WebView>(widget).Single().Source).Url;
                Assert.Equal(Regex.Match(url, "[?&]width=(\\d+)").Groups[1].Value, widget.WidthRequest.ToString());
                Assert.Equal(Regex.Match(url, "[?&]height=(\\d+)").Groups[1].Value, widget.HeightRequest.ToString());
                urls.Add(url);
            }
            return urls;
        }
    }
}
