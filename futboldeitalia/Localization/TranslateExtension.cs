/*
 * Looks up localized strings in the AppResources resource set for XAML and code, and falls back to
 * the key itself when there is no translation. A XAML instance fixes its culture when constructed:
 * a stored "language" app property wins over the platform culture from ILocalize. The static
 * lookup always asks ILocalize. Both share one lazily created ResourceManager.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futboldeitalia.Localization
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private readonly CultureInfo ci;
        const string ResourceId = "futboldeitalia.Localization.AppResources";

        public string Text { get; set; }

        public TranslateExtension()
        {
            // On other platforms ci stays null, so GetString uses the current UI culture.
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {

                // A saved culture name such as "it" overrides the device culture; an invalid name
                // makes the CultureInfo constructor throw.
                if (Application.Current.Properties.ContainsKey("language"))
                {
                    ci = new CultureInfo(Application.Current.Properties["language"].ToString());
                }
                else
                {
                    ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();

                }

            }
        }

        /// <summary>
        /// Built on first use and shared by all lookups; ResourceId must match the embedded
        /// resource name or GetString throws.
        /// </summary>
        static readonly Lazy<ResourceManager> ResMgr =
         new Lazy<ResourceManager>(() => new ResourceManager(ResourceId,
             typeof(TranslateExtension).GetTypeInfo().Assembly));

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null Text gives an empty string, because GetString would throw on a null name.
            if (Text == null)
                return string.Empty;

            var translation = ResMgr.Value.GetString(Text, ci);
            if (translation == null)
            {
                translation = Text; // returns the key, which GETS DISPLAYED TO THE USER
            }
            return translation;
        }

        public static string ProvideValue(string Key)
        {
            string translation = null;
            ILocalize textLocale = Xamarin.Forms.DependencyService.Get<ILocalize>();
            // Every failure is swallowed, including a missing resource set or a null ILocalize, so
            // the key comes back.
            try
            {
                translation = ResMgr.Value.GetString(Key, textLocale.GetCurrentCultureInfo());
            }
            catch (Exception)
            {
            }
            if (translation == null)
            {
                translation = Key; // returns the key, which GETS DISPLAYED TO THE USER
            }
            return translation;
        }

        /// <summary>
        /// Only exact listed codes match: "pt-BR" gives Portuguese, but "fr-CA", null or any other
        /// unlisted code gives English.
        /// </summary>
        public static string GetLanguageFromInitials(string initials)
        {
            string language;

            switch (initials)
            {
                case "en":
                    language = "English";
                    break;
                case "es":
                    language = "Spanish";
                    break;
                case "es-ES":
                    language = "Spanish";
                    break;
                case "fr":
                    language = "French";
                    break;
                case "ar":
                    language = "Arabic";
                    break;
                case "it":
                    language = "Italian";
                    break;
                case "de":
                    language = "German";
                    break;
                case "pt":
                    language = "Portuguese";
                    break;
                case "pt-BR":
                    language = "Portuguese";
                    break;
                case "pt-PT":
                    language = "Portuguese";
                    break;
                default:
                    language = "English";
                    break;
            }
            return language;
        }

    }
}
