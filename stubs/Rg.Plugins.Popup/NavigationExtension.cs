// Stand-in for the Rg.Plugins.Popup package, which no registry here serves: only the members the app calls.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Extensions
{
    /// <summary>Shows and removes popups on Xamarin.Forms' modal stack.</summary>
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            return navigation.PushModalAsync(page, animate);
        }

        public static Task PopPopupAsync(this INavigation navigation, bool animate = true)
        {
            return navigation.PopModalAsync(animate);
        }
    }
}
