/*
 * Launches the app with extras shaped like notification data. NavigationID 1 with URL, Update and
 * Advertisement each lead to a WebViewPage, and NavigationID 2 with a three-part Path leads to a
 * loaded content list. After each case, none of the handled keys may be left in Preferences.
 */
using teldeno.Enums;
using teldeno.ViewModels;
using Xunit;

namespace teldeno.Tests;

public class NotificationTests : AppTest
{
    /// <summary>
    /// These are the extra names the app handles; the tests check that handling one never leaves it
    /// stored.
    /// </summary>
    private static readonly string[] Keys = ["NavigationID", "URL", "Path", "Update", "Advertisement"];

    [Fact]
    public void WebLinksOpenWebPage_AndAreRemoved()
    {
        string[][] notifications = [["NavigationID", "1", "URL", "https://example.com/a"], ["Update", "https://example.com/a"], ["Advertisement", "https://example.com/a"]];
        foreach (var extras in notifications)
        {
            Launch(extras);
            Assert.Equal("https://example.com/a", Assert.IsType<WebViewPage>(Top).Url);
        }
        Assert.DoesNotContain(Keys, key => Preferences.ContainsKey(key));
    }

    [Fact]
    public void PathOpensLoadedList_UnparsablePartsFallBackToFirstMembers()
    {
        Launch("NavigationID", "2", "Path", "Arabic/Specialty/Videos");
        var list = (ContentsViewModel)Assert.IsType<ContentListPage>(Top).BindingContext;
        Assert.Equal(2, list.ContentList.Count);
        Assert.False(list.IsBusy);

        // No part parses, so each part falls back to its enum's first member, giving
        // Arabic/BehavioralCompetencies/Materials, a key with one entry.
        Launch("NavigationID", "2", "Path", "Nope/Nope/Nope");
        list = (ContentsViewModel)Top.BindingContext;
        Assert.Equal(ContentType.Materials, list.contentType);
        Assert.Equal("ملخص الكفايات السلوكية", Assert.Single(list.ContentList).Name);
    }

    [Fact]
    public void NonWebUrlOrShortPathOpensNothing_AndLeavesNoKeys()
    {
        // An ftp scheme, a two-part path, an address with no scheme and an empty value all leave
        // the root page on top.
        string[][] notifications = [["NavigationID", "1", "URL", "ftp://example.com/a"], ["NavigationID", "2", "Path", "Arabic/Specialty"], ["Update", "example.com"], ["Advertisement", ""]];
        foreach (var extras in notifications)
        {
            Launch(extras);
            Assert.IsType<Views.RootPage>(Top);
        }
        Assert.DoesNotContain(Keys, key => Preferences.ContainsKey(key));
    }

    [Fact]
    public void NavigationIdWinsOverUpdate_WhichANewIntentThenOpens()
    {
        // When both kinds come in one launch, only the NavigationID page opens at first, so the
        // modal stack holds one page.
        var activity = Launch("NavigationID", "1", "URL", "https://example.com/a", "Update", "https://example.com/b");
        Assert.Equal("https://example.com/a", Assert.IsType<WebViewPage>(Top).Url);
        Assert.Single(Top.Navigation.ModalStack);

        // A new intent with no extras still opens the Update address that was held back, pushing a
        // second modal page.
        activity.DeliverNewIntent(Intent());
        Assert.Equal("https://example.com/b", Assert.IsType<WebViewPage>(Top).Url);
        Assert.Equal(2, Top.Navigation.ModalStack.Count);
    }
}
