/*
 * Turns notification data into navigation. On launch and on every new intent, known extras are
 * copied into Preferences and the intent's extras are cleared. The stored keys are then acted on:
 * NavigationID "1" opens a web URL, any other NavigationID opens a content list built from Path,
 * and otherwise an Update or Advertisement URL opens. Keys are removed once handled, so each link
 * is acted on once. Start-up also creates the notification channel and, on newer Android, asks for
 * notification permission.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;
using Microsoft.Maui.Storage;
using teldeno.Enums;
using teldeno.ViewModels;
using Android.Gms.Ads;
using Android;

using Microsoft.Maui.Controls;



namespace teldeno;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, ScreenOrientation = ScreenOrientation.Portrait)]
public class MainActivity : MauiAppCompatActivity
{
    internal static readonly string Channel_ID = "TestChannel";
    internal static readonly int Notification_ID = 306;

    /// <summary>
    /// Only these extras are copied into Preferences; any other extras key is skipped.
    /// </summary>
    private static readonly string[] NotificationKeys = { "NavigationID", "URL", "Path", "Update", "Advertisement" };

    /// <summary>
    /// Accepts only absolute http or https URIs; null, relative or other-scheme strings return
    /// false, and the caller then opens nothing.
    /// </summary>
    private static bool IsWebUrl(string? url) =>
        Uri.TryCreate(url, UriKind.Absolute, out var uri)
        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

    /// <summary>
    /// Ads and the channel are set up before the launch intent is read, so a notification that
    /// started the app is acted on at once.
    /// </summary>
    protected override async void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        MobileAds.Initialize(this);
        CreateNotificationChannel();
        await OpenNotificationLink(Intent!);
    }

    /// <summary>
    /// An already running activity gets later intents here, so a notification tapped while the app
    /// is open is also followed.
    /// </summary>
    protected override async void OnNewIntent(Android.Content.Intent intent)
    {
        base.OnNewIntent(intent);

        await OpenNotificationLink(intent);
    }

    private void CreateNotificationChannel()
    {
        // Notification channels exist only from API 26; older versions skip this.
        if (OperatingSystem.IsOSPlatformVersionAtLeast("android", 26))
        {
            NotificationChannel channel = new(Channel_ID, "Test Notification Channel", NotificationImportance.Max);
            NotificationManager manager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService)!;
            manager.CreateNotificationChannel(channel);
        }
    }

    private async Task OpenNotificationLink(Android.Content.Intent intent)
    {
        if (intent.Extras is not null)
        {
            foreach (var key in intent.Extras.KeySet()!)
            {
                if (Array.IndexOf(NotificationKeys, key) < 0)
                {
                    continue;
                }
                var value = intent.Extras.GetString(key);
                // An existing value is removed before the new one is set, so the latest
                // notification wins.
                if (Preferences.ContainsKey(key))
                {
                    Preferences.Remove(key);
                }
                Preferences.Set(key, value);
            }
            // Emptying the extras means another pass over this same intent finds nothing to copy
            // again.
            intent.ReplaceExtras(new Bundle());
        }

        // Only one branch runs per call, in the order NavigationID, Update, Advertisement; keys of
        // a later branch stay stored for a later call.
        if (Preferences.ContainsKey("NavigationID"))
        {
            if (Preferences.Get("NavigationID", "") == "1")
            {
                var url = Preferences.Get("URL", "");
                if (IsWebUrl(url))
                {
                    await Microsoft.Maui.Controls.Application.Current!.MainPage!.Navigation.PushModalAsync(new WebViewPage(url!, null));
                }
            }
            else
            {
                // For "a/b/c/d" the first three segments are used and the fourth is ignored; with
                // fewer than three segments nothing opens.
                string[]? path = Preferences.Get("Path", "").Split('/');

                if (path is not null && path.Length > 2)
                {
                    var specialtyText = path[0];
                    var categoryText = path[1];
                    var contentTypeText = path[2];

                    // A segment that does not parse leaves its enum at the default value, and the
                    // list still opens.
                    Enum.TryParse(specialtyText, out Specialty specialty);
                    Enum.TryParse(categoryText, out ContentCategory category);
                    Enum.TryParse(contentTypeText, out ContentType contentType);
                    var viewModel = new ContentsViewModel(specialty, category, contentType);

                    await Microsoft.Maui.Controls.Application.Current!.MainPage!.Navigation.PushModalAsync(new ContentListPage(viewModel));
                    viewModel.IsBusy = true;
                }
            }
            // These keys are removed whether or not a page opened, so an invalid link is not tried
            // again.
            Preferences.Remove("NavigationID");
            Preferences.Remove("URL");
            Preferences.Remove("Path");
        }
        else if (Preferences.ContainsKey("Update"))
        {
            var url = Preferences.Get("Update", "");
            if (IsWebUrl(url))
            {
                await Microsoft.Maui.Controls.Application.Current!.MainPage!.Navigation.PushModalAsync(new WebViewPage(url!));
            }
            // Removed even when the URL was rejected.
            Preferences.Remove("Update");
        }
        else if (Preferences.ContainsKey("Advertisement"))
        {
            var url = Preferences.Get("Advertisement", "");
            if (IsWebUrl(url))
            {
                await Microsoft.Maui.Controls.Application.Current!.MainPage!.Navigation.PushModalAsync(new WebViewPage(url!));
            }
            Preferences.Remove("Advertisement");
        }
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Posting notifications needs a runtime grant from API 33; the request is made only while
        // it is not yet granted.
        if (OperatingSystem.IsOSPlatformVersionAtLeast("android", 33))
        {
            var permissions = new string[] { Manifest.Permission.PostNotifications };

            if (CheckSelfPermission(Manifest.Permission.PostNotifications) != Permission.Granted)
            {
                RequestPermissions(permissions, requestCode: 0);
            }
        }
    }
}
