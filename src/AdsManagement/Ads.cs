using Plugin.MauiMTAdmob;

namespace teldeno.AdsManagement;

/// <summary>
/// Asks the AdMob plugin for a full-screen ad and shows it once it has loaded.
/// </summary>
public static class Ads
{
    private const string RewardedId = "ca-app-pub-0000000000000000/0000000000";
    private const string InterstitialId = "ca-app-pub-0000000000000000/0000000000";

    static Ads()
    {
        CrossMauiMTAdmob.Current.OnRewardedLoaded += (sender, e) => CrossMauiMTAdmob.Current.ShowRewarded();
        CrossMauiMTAdmob.Current.OnInterstitialLoaded += (sender, e) => CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    public static void ShowRewarded() => CrossMauiMTAdmob.Current.LoadRewarded(RewardedId);

    public static void ShowInterstitial() => CrossMauiMTAdmob.Current.LoadInterstitial(InterstitialId);
}
