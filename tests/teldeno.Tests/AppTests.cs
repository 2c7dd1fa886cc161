/*
 * Checks what happens at start-up: ad setup, the branch choice that the first launch asks for and
 * later launches reuse, and the header of the teacher page. Calling Launch again in a test acts as
 * a restart. The pages are built afresh, but preferences.json is kept.
 */
using Plugin.MauiMTAdmob;
using Plugin.MauiMTAdmob.Controls;
using Xunit;

namespace teldeno.Tests;

public class AppTests : AppTest
{
    [Fact]
    public void LaunchInitializesAdsWithPersonalizedAds()
    {
        // Cleared first, so the assertion shows that the launch itself turns personalized ads on.
        CrossMauiMTAdmob.Current.UserPersonalizedAds = false;
        Launch();
        Assert.Contains("ads: MobileAds initialized", output.ToString());
        Assert.True(CrossMauiMTAdmob.Current.UserPersonalizedAds);
    }

    [Fact]
    public void HeaderOpensTelegram_ShowsBanner_HidesHome()
    {
        Launch();
        Tap("btnTeacherBranch");
        var buttons = Top.GetVisualTreeDescendants().OfType<Button>().ToList();
        // The header buttons have no names, so they are picked by their icon text.
        buttons.Single(b => b.Text == "\uF2C6").SendClicked();
        Assert.Contains("browser: https://t.me/sample_channel", output.ToString());
        Assert.Equal("ca-app-pub-0000000000000000/0000000000", Find<MTAdView>(Top).AdsId);
        Assert.False(buttons.Single(b => b.Text == "\uE822").IsVisible);
    }

    [Fact]
    public void FirstLaunchAsksForTheBranch_TeacherButtonStoresIt()
    {
        Launch();
        Assert.IsType<Views.RootPage>(Top);

        Tap("btnTeacherBranch");
        Assert.IsType<Views.Teacher.MainPage>(Top);
        // The relaunch opens the teacher page straight away, because tapping the branch button
        // stored the choice.
        Launch();
        Assert.IsType<Views.Teacher.MainPage>(Top);

        SharedActions.GoToHome();
        Assert.IsType<Views.RootPage>(Top);
    }

    [Fact]
    public void StudentBranchShowsComingSoon_AndOpensAtNextLaunch()
    {
        Launch();
        Tap("btnStudentBranch");
        Assert.Equal("Comming Soon...", ((Label)((ContentPage)Top).Content).Text);
        // Even though the student branch only showed a placeholder, the choice was stored, and the
        // next launch opens the student main page.
        Launch();
        Assert.IsType<Views.Student.MainPage>(Top);
    }
}
