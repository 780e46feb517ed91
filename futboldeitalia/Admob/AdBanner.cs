/*
 * Empty Forms view that marks where a banner ad goes, with a selectable Size.
 */
using Xamarin.Forms;

namespace futboldeitalia.Admob
{
    public class AdBanner : View
    {
        public enum Sizes { Standardbanner, LargeBanner, MediumRectangle, FullBanner, Leaderboard, SmartBannerPortrait }
        public Sizes Size { get; set; }

        public AdBanner()
        {
            // The indexer throws if the app resources lack a BackgroundColor entry; visibility
            // reads App.ShowAds once, at construction.
            BackgroundColor = (Color)Application.Current.Resources["BackgroundColor"];
            IsVisible = App.ShowAds;
        }
    }
}
