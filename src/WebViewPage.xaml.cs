using System.Text.RegularExpressions;
using teldeno.AdsManagement;
using teldeno.Enums;
using Microsoft.Maui.Handlers;

namespace teldeno;

public partial class WebViewPage : MasterPage
{
    public string Url { get; set; }
    public Thickness Margin { get; set; }
    public bool IsVideo { get; set; }

    private readonly ContentType? contentType;
    private readonly string rawURL;

    public WebViewPage(string url , ContentType? contentType = null)
    {
        // Keeps the link as given, so the open-in-browser button uses the original address rather
        // than the embed form.
        rawURL = url;
        InitializeComponent();
        // Registers a handler mapping before the web view is created, so the native view refuses
        // to open extra windows.
        ModifyWebView();
        Url = IsYoutubeVideo(url) ? ConvertToEmbedVideo(url) : url;
        this.contentType = contentType;
        // Drive pages are shifted up 45 units to push their top bar out of view; every other
        // address gets no margin.
        Margin = GetMarginBasedOnUrl(url);
        IsVideo = IsYoutubeVideo(url);
        BindingContext = this;
        // Exam content shows a rewarded ad as soon as the page is built.
        if (contentType == ContentType.InteractiveExams || contentType == ContentType.GoogleFormsExams)
            Ads.ShowRewarded();
    }

    private bool IsYoutubeVideo(string url) => url.StartsWith("https://youtu");

    private string? ConvertToEmbedVideo(string url)
    {
        // Captures the text after any of the listed video path markers up to the first '#', '&',
        // '?' or newline; only the first match is used.
        var regex = new Regex(@"(?<=watch\?v=|/videos/|embed\/|youtu.be\/|\/v\/|\/e\/|watch\?v%3D|watch\?feature=player_embedded&v=|%2Fvideos%2F|embed%" + "\u200C\u200B" + @"2F|youtu.be%2F|%2Fv%2F)[^#\&\?\n]*");
        var matches = regex.Matches(url);
        if (matches.Count > 0)
        {
            return $"https://www.youtube.com/embed/{matches[0]}?autoplay=true&mute=false";
        }
        return null;
    }
    private Thickness GetMarginBasedOnUrl(string url)
    {
        if (url.StartsWith("https://drive.google.com"))
            return new Thickness(0, -45, 0, 0);
        return new Thickness(0, 0, 0, 0);
    }

    private void ModifyWebView()
    {
#if ANDROID
        if (WebViewHandler.Mapper.GetProperty("MyCustomization") is not null)
            return;
        WebViewHandler.Mapper.PrependToMapping("MyCustomization", (handler, view) =>
        {
            var nativeWebView = handler.PlatformView;
            nativeWebView.Settings.SetSupportMultipleWindows(false);
        });
#endif
    }

    private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
    {
        // A failed load clears the source so the page does not keep showing the error.
        if (e.Result == WebNavigationResult.Failure)
        {
            ((WebView)sender).Source = null;
        }
        // The script runs after every navigation so the hidden form elements stay hidden on each
        // new form page; missing elements are skipped by the null checks.
        if (contentType == ContentType.GoogleFormsExams)
        {
            try
            {
                string jsCode = @"const c1 = document.querySelector('.ZQKQlb');
                    if(c1) c1.style.display = 'none';
                    const c2 = document.querySelector('.v1CNvb');
                    if(c2) c2.style.display = 'none';
                    const c3 = document.querySelector('.I3zNcc');
                    if(c3) c3.style.display = 'none';
                ";
                ((WebView)sender).EvaluateJavaScriptAsync(jsCode);
            }
            catch { }
        }
    }

    private async void OpenTelegram(object sender, EventArgs e)
    {
        await SharedActions.OpenTelegramAsync();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // An interstitial ad shows whenever the page goes out of view.
        Ads.ShowInterstitial();
    }

    private async void btnOpenInYoutube_Clicked(object sender, EventArgs e)
    {
        await SharedActions.OpenBrowser(rawURL);
    }
}
