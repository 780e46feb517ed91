/*
 * Android side of ILocalize, found through the DependencyService attribute: it reports the current
 * UI culture and sets one culture as the current and default culture for all threads.
 */
using System.Globalization;
using Xamarin.Forms;
using futboldeitalia.Localization;

[assembly: Dependency(typeof(futboldeitalia.Droid.Localize))]
namespace futboldeitalia.Droid
{
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            return CultureInfo.CurrentUICulture;
        }

        public void SetLocale(CultureInfo ci)
        {
            CultureInfo.CurrentCulture = ci;
            CultureInfo.CurrentUICulture = ci;
            // The thread defaults also cover threads started later, which would not otherwise take
            // this thread's culture.
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
        }
    }
}
