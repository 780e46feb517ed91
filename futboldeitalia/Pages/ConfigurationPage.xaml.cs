/*
 * Settings page that fills a picker with the Id of every system time zone, shows the zone stored
 * under "timezone" and stores and saves each new choice at once.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationPage : ToolbarPage
    {
        public ConfigurationPage()
        {
            InitializeComponent();

            TimeZonePicker.ItemsSource = TimeZoneInfo.GetSystemTimeZones().Select(timeZone => timeZone.Id).ToList();
            // The indexer throws if no "timezone" key exists; JobTests shows that after Start the
            // key already holds the device zone.
            TimeZonePicker.SelectedItem = Application.Current.Properties["timezone"];
            // Subscribed after showing the stored zone, so that only the user's choice is stored.
            TimeZonePicker.SelectedIndexChanged += Handle_TimeZone_Changed;
        }

        async void Handle_TimeZone_Changed(object sender, EventArgs e)
        {
            Application.Current.Properties["timezone"] = TimeZonePicker.SelectedItem;
            // Saving at once lets a later start show the chosen zone, as the settings test checks.
            await Application.Current.SavePropertiesAsync();
        }
    }
}
