/*
 * Builds the side menu of a master-detail layout. The constructor loads the XAML, binds the page
 * to a nested view model that holds a fixed list of seven menu entries, and exposes the named list
 * view through a public field. The close button does not hide the menu itself: it only broadcasts
 * an "OpenCloseMenu" message through MessagingCenter, and whatever subscribes to that message
 * shows or hides the menu.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using futboldeitalia.Pages;
using futboldeitalia.Localization;

namespace futboldeitalia.MasterDetailNavigation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainNavPageMaster : ContentPage
    {
        public ListView ListView;

        public MainNavPageMaster()
        {
            InitializeComponent();

            BindingContext = new MainNavPageMasterViewModel();
            // This assignment must follow InitializeComponent, because MenuItemsListView stays
            // null until the XAML has been loaded.
            ListView = MenuItemsListView;
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // EventArgs.Empty is the sender and there is no payload, so a subscriber only receives
            // this if it registers for "OpenCloseMenu" with EventArgs as the sender type.
            MessagingCenter.Send(EventArgs.Empty, "OpenCloseMenu");
        }

        class MainNavPageMasterViewModel : INotifyPropertyChanged
        {
            public ObservableCollection<MainNavPageMenuItem> MenuItems { get; set; }

            public MainNavPageMasterViewModel()
            {
                // Ids run from 0 to 6 in list order. Titles are read from the localized resources
                // once, when the view model is built.
                MenuItems = new ObservableCollection<MainNavPageMenuItem>(new[]
                {
                    new MainNavPageMenuItem { Id = 0, Title = AppResources.Home, Icon="home.png", TargetType=typeof(HomePage) },
                    new MainNavPageMenuItem { Id = 1, Title = AppResources.Positions, Icon="positions.png", TargetType=typeof(PositionsPage) },
                    new MainNavPageMenuItem { Id = 2, Title = AppResources.Scorers, Icon="scorers.png", TargetType=typeof(ScorersPage) },
                    new MainNavPageMenuItem { Id = 3, Title = AppResources.Round, Icon="scoreboard.png", TargetType=typeof(RoundPage) },
                    new MainNavPageMenuItem { Id = 4, Title = AppResources.Country, Icon="country.png", TargetType=typeof(CountryPage) },
                    new MainNavPageMenuItem { Id = 5, Title = AppResources.LatinAmerica, Icon="latinamerica.png", TargetType=typeof(LatinAmericaPage) },
                    new MainNavPageMenuItem { Id = 6, Title = AppResources.Configurations, Icon="settings.png", TargetType=typeof(ConfigurationPage) },

                });
            }

            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
            {
                if (PropertyChanged == null)
                    return;

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
