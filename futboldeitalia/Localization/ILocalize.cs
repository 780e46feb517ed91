/*
 * Platform contract to read and set the current culture.
 */
using System.Globalization;

namespace futboldeitalia.Localization
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
