/*
 * Checks that GetLanguageFromInitials maps only exact codes to a language: "it" and "es-ES" match,
 * while "es-MX" and null fall back to English.
 */
using futboldeitalia.Localization;
using Xunit;

namespace futboldeitalia.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData("it", "Italian")]
        [InlineData("es-ES", "Spanish")]
        [InlineData("es-MX", "English")]
        [InlineData(null, "English")]
        public void GetLanguageFromInitials_MatchesExactCodesOnlyElseEnglish(string initials, string language)
        {
            Assert.Equal(language, TranslateExtension.GetLanguageFromInitials(initials));
        }
    }
}
