// Stand-in for MAUI's Android layer and the device services that net10.0's Essentials lacks: the application
// builds the MauiApp and resolves the App, the activity creates the App's window and connects it and its page,
// alerts and the browser print what they show, and Preferences are kept in a file so they outlive a launch.
using System.Reflection;
using Android.OS;
using Android.Runtime;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Handlers;

namespace Microsoft.Maui;

public abstract class MauiApplication : Android.App.Application
{
    protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
    {
    }

    public static MauiApplication Current { get; private set; } = null!;

    public IApplication Application { get; private set; } = null!;

    protected abstract MauiApp CreateMauiApp();

    public override void OnCreate()
    {
        DispatcherProvider.SetCurrent(new UiThread());
        SetDefault(typeof(Preferences), "SetDefault", new FilePreferences());
        SetDefault(typeof(Browser), "SetDefault", new PrintingBrowser());
        SetDefault(typeof(DeviceInfo), "SetCurrent", new Phone());
        Current = this;
        Application = CreateMauiApp().Services.GetRequiredService<IApplication>();
        base.OnCreate();
    }

    private static void SetDefault(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);
}

public class MauiAppCompatActivity : Android.App.Activity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        var services = new ServiceCollection()
            .AddKeyedSingleton<Func<Page, AlertArguments, Task<bool>>>("Microsoft.Maui.Controls.DisplayAlert", (_, _) => ShowAlert)
            .BuildServiceProvider();
        var context = new MauiContext(services);
        var window = MauiApplication.Current.Application.CreateWindow(new ActivationState(context));
        var handler = new WindowHandler();
        handler.SetMauiContext(context);
        handler.SetVirtualView(window);
    }

    private static Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Cancel}]");
        return Task.FromResult(true);
    }

    /// <summary>Connects the window and each page it shows, as the platform does, so that alerts reach it.</summary>
    private class WindowHandler() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow, WindowHandler>
    {
        [nameof(IWindow.Content)] = (handler, window) => new PageHandler().SetVirtualView(window.Content!),
    })
    {
        protected override object CreatePlatformElement() => new();
    }

    private class PageHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, PageHandler>())
    {
        protected override object CreatePlatformView() => new();
    }
}
