/*
 * Tests WebViewPage, which a content list opens when an entry is selected. YouTube links become
 * embed addresses with an open-in-YouTube button, and Drive links get a negative top margin. A
 * Google Forms exam asks for a rewarded ad on opening, sends a script after each navigation, and
 * asks for an interstitial when the page is left. Navigation results are raised by hand through
 * IWebView.
 */
using Xunit;

namespace teldeno.Tests;

public class WebViewTests : AppTest
{
    private static void Open(params string[] buttons)
    {
        Tap(buttons);
        var collection = Top.FindByName<CollectionView>("collection");
        // Selecting the first entry is the action that makes the list page push its WebViewPage.
        collection.SelectedItem = collection.ItemsSource.Cast<object>().First();
    }

    [Fact]
    public void YoutubeLinkIsEmbedded_OpenInYoutubeOpensTheLinkAsGiven()
    {
        Launch();
        Open("btnTeacherBranch", "btnArabic", "btnSpecialty", "VideosButton");
        var page = (WebViewPage)Top;
        // The web view shows the embed address with autoplay and sound on, while the button opens
        // the youtu.be form with the same video id.
        Assert.Equal("https://www.youtube.com/embed/aBcDeFgHiJk?autoplay=true&mute=false", ((UrlWebViewSource)Find<WebView>(page).Source).Url);
        Assert.True(page.FindByName<Button>("btnOpenInYoutube").IsVisible);

        Tap("btnOpenInYoutube");
        Assert.Contains("browser: https://youtu.be/aBcDeFgHiJk", output.ToString());
    }

    [Fact]
    public void YoutubeLinkWithNoIdGetsNoAddress()
    {
        Launch();
        // The address has no video id, so the page gets no Url, but it still counts as a video.
        var page = new WebViewPage("https://youtube.com/@channel");
        Assert.Null(page.Url);
        Assert.True(page.IsVideo);
    }

    [Fact]
    public void DriveLinkIsShiftedUp_OtherLinksAreNot()
    {
        Launch();
        Open("btnTeacherBranch", "btnArabic", "btnSpecialty", "PDFExamsButton");
        // The Drive link moves the web view up by 45; the Forms page below keeps a zero margin.
        Assert.Equal(new Thickness(0, -45, 0, 0), Find<WebView>(Top).Margin);
        Assert.False(((WebViewPage)Top).IsVideo);

        Assert.Equal(new Thickness(0), new WebViewPage("https://docs.google.com/forms/d/e/x/viewform").Margin);
    }

    [Fact]
    public void GoogleFormsExamAsksRewardedAd_HidesFormParts_LeavingAsksInterstitial()
    {
        Launch();
        Open("btnTeacherBranch", "btnArabic", "btnBehavioralCompetencies", "GoogleFormsExamsButton");
        Assert.Contains("ads: load rewarded ca-app-pub-0000000000000000/0000000000\nads: show rewarded", output.ToString());

        var webView = Find<WebView>(Top);
        var scripts = new List<string>();
        ((IWebViewController)webView).EvaluateJavaScriptRequested += script =>
        {
            scripts.Add(script);
            return Task.FromResult<string>("");
        };
        ((IWebView)webView).Navigated(WebNavigationEvent.NewPage, "https://docs.google.com/forms/next", WebNavigationResult.Success);
        ((IWebView)webView).Navigated(WebNavigationEvent.NewPage, "https://docs.google.com/forms/last", WebNavigationResult.Success);
        // Two completed navigations give two scripts, one per navigation.
        Assert.Equal(2, scripts.Count);
        Assert.Contains(".ZQKQlb", scripts[0]);

        Back();
        Assert.Contains("ads: load interstitial ca-app-pub-0000000000000000/0000000000\nads: show interstitial", output.ToString());
    }

    [Fact]
    public void MaterialsAskNoRewardedAd_FailedLoadClearsTheSource()
    {
        Launch();
        Open("btnTeacherBranch", "btnArabic", "btnBehavioralCompetencies", "MaterialsButton");
        // Materials open without asking for a rewarded ad, so the captured output never mentions
        // one.
        Assert.DoesNotContain("rewarded", output.ToString());

        var webView = Find<WebView>(Top);
        ((IWebView)webView).Navigated(WebNavigationEvent.NewPage, "https://drive.google.com/x", WebNavigationResult.Failure);
        Assert.Null(webView.Source);
    }
}
