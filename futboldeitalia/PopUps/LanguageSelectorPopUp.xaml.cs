/*
 * Popup that lists the three languages, each with an icon and a name from TranslateExtension.
 * Picking one stores its code under "language", switches the culture, saves the properties, closes
 * the popup and replaces the main page. Building a new main page makes every page read its texts
 * again in the new language. The close button only pops the popup.
 */
using System;
using System.Globalization;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using futboldeitalia.Localization;
using futboldeitalia.MasterDetailNavigation;

namespace futboldeitalia.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguageSelectorPopUp : PopupPage
    {
        public LanguageSelectorPopUp()
        {
            InitializeComponent();

            // The languages the resources carry; icon and name follow HomePage's rule.
            languagesListView.ItemsSource = new[] { "es", "en", "it" }.Select(initials =>
            {
                string language = TranslateExtension.GetLanguageFromInitials(initials);
                // For "en", GetLanguageFromInitials gives "English", so the icon is "english.png"
                // and the name is the text found under the key "English".
                return new LanguageItem { Initials = initials, Icon = language.ToLower() + ".png", Name = TranslateExtension.ProvideValue(language) };
            }).ToList();
        }

        void Handle_Language_Selected(object sender, SelectedItemChangedEventArgs e)
        {
            string initials = ((LanguageItem)e.SelectedItem).Initials;
            Application.Current.Properties["language"] = initials;
            // Applied here and not in an async method, whose culture changes go back when it returns.
            DependencyService.Get<ILocalize>().SetLocale(new CultureInfo(initials));
            // OpenAgain is not awaited, so this handler returns before the save and the navigation
            // finish.
            OpenAgain();
        }

        async void OpenAgain()
        {
            await Application.Current.SavePropertiesAsync();
            await Navigation.PopPopupAsync();
            // Replacing MainPage only after the popup is gone leaves an empty modal stack on the
            // new page.
            Application.Current.MainPage = new MainNavPage();
        }

        async void Handle_Close_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopPopupAsync();
        }

        /// <summary>
        /// Row model shown by the list; Initials is the code that gets stored and turned into a
        /// CultureInfo.
        /// </summary>
        public class LanguageItem
        {
            public string Initials { get; set; }
            public string Icon { get; set; }
            public string Name { get; set; }
        }
    }
}
