/*
 * Base for the tests that drive the app. Each test starts with no stored preferences and with the
 * console captured in output. Launch builds the application and activity just as the device
 * program does, and Top, Tap, Find and Back act on whichever page is on top. Parallel runs are
 * turned off because Console.SetOut and the preferences file are shared by the whole process.
 */
using Android.Content;
using Android.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace teldeno.Tests;

/// <summary>
/// Starts the app the way Android does, on a fresh install, and reads what the top page shows and what the
/// stand-ins print.
/// </summary>
public abstract class AppTest
{
    protected readonly StringWriter output = new();

    protected AppTest()
    {
        // This is the file FilePreferences uses, so deleting it drops the branch an earlier test
        // chose and makes this launch a first launch.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "preferences.json"));
        Console.SetOut(output);
    }

    protected static MainActivity Launch(params string[] extras)
    {
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        var activity = new MainActivity();
        activity.Launch(Intent(extras));
        return activity;
    }

    protected static Intent Intent(params string[] extras)
    {
        var intent = new Intent();
        // Extras are read as key, value pairs, so an odd count makes the last extras[i + 1] go out
        // of range.
        for (int i = 0; i < extras.Length; i += 2)
        {
            intent.PutExtra(extras[i], extras[i + 1]);
        }
        return intent;
    }

    protected static Page Top
    {
        get
        {
            var window = Application.Current!.Windows[0];
            return window.Navigation.ModalStack.LastOrDefault() ?? window.Page!;
        }
    }

    protected static void Tap(params string[] buttons)
    {
        foreach (var button in buttons)
        {
            Top.FindByName<Button>(button).SendClicked();
        }
    }

    protected static T Find<T>(Page page) => page.GetVisualTreeDescendants().OfType<T>().First();

    protected static void Back() => Top.Navigation.PopModalAsync();
}
