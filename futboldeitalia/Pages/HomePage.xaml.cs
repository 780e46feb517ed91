/*
 * Builds the home screen: it shows the saved or device language with a matching image and a fixed
 * list of competition names. The three section buttons don't navigate themselves. Each creates a
 * titled page and broadcasts it through MessagingCenter as "HomeButtonClicked", so the subscriber
 * decides how to show it. The language button opens a popup instead.
 */
#pragma warning disable RECS0108
using System;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using futboldeitalia.Localization;
using futboldeitalia.PopUps;

namespace futboldeitalia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ToolbarPage
    {
        public HomePage()
		{
			InitializeComponent();

			// Translate language (picture and text)
			string LanguageText;
			// A language saved in the application properties takes precedence over the device
			// culture's two-letter code.
			if (Application.Current.Properties.ContainsKey("language"))
			{
				LanguageText = TranslateExtension.GetLanguageFromInitials(Application.Current.Properties["language"].ToString());
			}
			else
			{
				LanguageText = TranslateExtension.GetLanguageFromInitials(DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName);
			}
			// The image file name is the lowercased language name plus ".png", so each language
			// needs a file named that way.
			languageIcon.Source = LanguageText.ToLower() + ".png";
			languageText.Text = TranslateExtension.ProvideValue(LanguageText);

			// Load competitions in list view (in uneven rows)
			string[] Competitions = new string[] {
				AppResources.PrimeraDivision,
				AppResources.SegundaDivision,
				AppResources.TerceraDivision,
				AppResources.CuartaDivision,
				AppResources.Copa,
				AppResources.Supercopa,
				AppResources.ChampionsLeague,
				AppResources.EuropaLeague,
				AppResources.Country
			};
			competitionsListView.ItemsSource = Competitions;
			// Uses a fixed 30 units per row, so the nine entries give a height of 270.
			competitionsListView.HeightRequest = Competitions.Length * 30;
		}

		async void Handle_Language_Clicked(object sender, EventArgs e)
		{
			await Navigation.PushPopupAsync(new LanguageSelectorPopUp());
		}

		void Handle_Positions_Clicked(object sender, EventArgs e)
		{
			PositionsPage positionsPage = new PositionsPage();
			positionsPage.Title = AppResources.Positions;
			// A subscriber receives this only if it uses the same message name and the sender and
			// argument types App and Page.
			MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", positionsPage);
		}

		void Handle_Scorers_Clicked(object sender, EventArgs e)
		{
			ScorersPage scorersPage = new ScorersPage();
			scorersPage.Title = AppResources.Scorers;
			MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", scorersPage);
		}

		void Handle_Round_Clicked(object sender, EventArgs e)
		{
			RoundPage roundPage = new RoundPage();
			roundPage.Title = AppResources.Round;
			MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", roundPage);
		}
    }
}
