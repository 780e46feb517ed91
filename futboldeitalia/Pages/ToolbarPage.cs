using Xamarin.Forms;

namespace futboldeitalia.Pages
{
    /// <summary>
    /// The page the app's pages derive from.
    /// </summary>
    public class ToolbarPage : ContentPage
    {
    }
}
