/*
 * Android application class created by the runtime through its handle constructor; app building is
 * handed to MauiProgram.
 */
using Android.App;
using Android.Runtime;

namespace teldeno;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
