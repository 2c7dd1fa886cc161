// Stand-in for the AdMob plugin Plugin.MauiMTAdmob: only the members the app calls. It shows no ad: it prints
// which ad was asked for, reports it loaded at once, and prints when it is shown.
using Microsoft.Maui.Hosting;

namespace Plugin.MauiMTAdmob
{
    public static class CrossMauiMTAdmob
    {
        public static MauiMTAdmob Current { get; } = new();
    }

    public class MauiMTAdmob
    {
        public bool UserPersonalizedAds { get; set; }

        public event EventHandler? OnInterstitialLoaded;

        public event EventHandler? OnRewardedLoaded;

        public void LoadInterstitial(string adUnitId)
        {
            Console.WriteLine($"ads: load interstitial {adUnitId}");
            OnInterstitialLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowInterstitial() => Console.WriteLine("ads: show interstitial");

        public void LoadRewarded(string adUnitId)
        {
            Console.WriteLine($"ads: load rewarded {adUnitId}");
            OnRewardedLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowRewarded() => Console.WriteLine("ads: show rewarded");
    }

    public static class MauiMTAdmobExtensions
    {
        public static MauiAppBuilder UseMauiMTAdmob(this MauiAppBuilder builder) => builder;
    }
}

namespace Plugin.MauiMTAdmob.Controls
{
    /// <summary>The banner's place in the page; it shows nothing.</summary>
    public class MTAdView : ContentView
    {
        public string? AdsId { get; set; }

        public BannerSize AdSize { get; set; }
    }

    public enum BannerSize
    {
        Banner
    }
}
