using Microsoft.Maui.Storage;
using teldeno.Enums;
using teldeno.Views.Teacher;
using Plugin.MauiMTAdmob;

namespace teldeno;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
        // Set before the first page is built so any ad shown there uses this setting.
        CrossMauiMTAdmob.Current.UserPersonalizedAds = true;
        MainPage = new MainPage();
    }
}
