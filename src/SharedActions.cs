/*
 * Static helpers used by pages: two open a link in the system-preferred browser with the same
 * toolbar and control colours and swallow any exception, so a failed launch leaves the app on its
 * current page; the third replaces the root page.
 */
using teldeno.Views;
using Microsoft.Maui.ApplicationModel;


namespace teldeno;

public class SharedActions
{
    public static async Task OpenTelegramAsync()
    {
        try
        {
            Uri uri = new Uri("https://t.me/sample_channel");
            await Microsoft.Maui.ApplicationModel.Browser.Default.OpenAsync(uri, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.SystemPreferred,
                TitleMode = BrowserTitleMode.Show,
                PreferredToolbarColor = Color.FromRgb(150, 0, 24),
                PreferredControlColor = Colors.SandyBrown
            });
        }
        catch
        {
            // An unexpected error occurred. No browser may be installed on the device.
        }
    }
    public static async Task OpenBrowser(string url)
    {
        try
        {
            // A relative or malformed string makes this constructor throw, and the catch below
            // swallows it, so nothing opens.
            Uri uri = new Uri(url);
            await Microsoft.Maui.ApplicationModel.Browser.Default.OpenAsync(uri, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.SystemPreferred,
                TitleMode = BrowserTitleMode.Show,
                PreferredToolbarColor = Color.FromRgb(150, 0, 24),
                PreferredControlColor = Colors.SandyBrown
            });
        }
        catch (Exception)
        {
            // An unexpected error occurred. No browser may be installed on the device.
        }
    }
    public static void GoToHome()
    {
        // Each call puts a new RootPage in place of the current root page.
        Application.Current.MainPage = new RootPage();
    }
}
