/*
 * Platform contract for showing an interstitial ad and reporting the outcome.
 */
namespace futboldeitalia.Admob
{
    public interface IAdInterstitial
    {
        bool ShowAd();
    }
}
