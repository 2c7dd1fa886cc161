/*
 * Builds the MAUI app with App as its root, registers the MTAdmob ad plugin, and loads three
 * bundled font files under aliases that XAML and styles refer to by name.
 */
using Plugin.MauiMTAdmob;
using Microsoft.Extensions.Logging;
using teldeno.Views;
using teldeno.Views.Teacher;

namespace teldeno;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiMTAdmob()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("fontello.ttf", "fontello");
            });
        return builder.Build();
    }
}
