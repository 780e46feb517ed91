// Stand-in for the Rg.Plugins.Popup package, which no registry here serves: only the members the app calls.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>A page shown over the current one.</summary>
    public class PopupPage : ContentPage
    {
    }
}
