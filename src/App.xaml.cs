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
        // The branch RootPage stored opens at once; with none stored, RootPage asks for it.
        MainPage = Preferences.Get("Branch", "") switch
        {
            "Teacher" => new MainPage(),
            "Student" => new Views.Student.MainPage(),
            _ => new Views.RootPage()
        };
    }
}
