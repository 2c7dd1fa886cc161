/*
 * Walks through the teacher branch. A specialty button opens DepartmentsPage, a category button
 * opens ContentTypePage, and a content type button opens a ContentListPage whose ContentsViewModel
 * has already loaded its entries from contents.json. Selecting an entry opens a WebViewPage.
 * Interactive exams only raise the "Comming Soon" alert and leave the current page on top.
 */
using teldeno.Enums;
using teldeno.ViewModels;
using teldeno.Views.Teacher;
using Xunit;

namespace teldeno.Tests;

public class TeacherTests : AppTest
{
    /// <summary>
    /// This reads the top page's view model, so it is only valid while a ContentListPage is on top.
    /// </summary>
    private static ContentsViewModel List => (ContentsViewModel)Top.BindingContext;

    [Fact]
    public void SpecialtyButtonOpensItsDepartments()
    {
        Launch();
        Tap("btnTeacherBranch", "btnMathematics");
        Assert.IsType<DepartmentsPage>(Top);
    }

    [Fact]
    public void CategoryButtonOpensContentTypes_InteractiveExamsOnlyAlerts()
    {
        Launch();
        Tap("btnTeacherBranch", "btnArabic", "btnLanguageCompetencies");
        Assert.IsType<ContentTypePage>(Top);

        // Popping ContentTypePage puts DepartmentsPage back on top, so the interactive exams
        // button that is tapped next is the one on that page.
        Back();
        Tap("btnInteractiveExams");
        Assert.IsType<DepartmentsPage>(Top);
        Assert.Contains("alert: Comming Soon: Comming Soon... [OK]", output.ToString());
    }

    [Fact]
    public void ContentTypeButtonOpensLoadedList_InteractiveExamsOnlyAlerts()
    {
        Launch();
        Tap("btnTeacherBranch", "btnArabic", "btnBehavioralCompetencies", "GoogleFormsExamsButton");
        Assert.IsType<ContentListPage>(Top);
        Assert.Equal(ContentType.GoogleFormsExams, List.contentType);
        Assert.Equal("اختبار الكفايات السلوكية", Assert.Single(List.ContentList).Name);
        Assert.False(List.IsBusy);

        Back();
        Tap("InteractiveExamsButton");
        Assert.IsType<ContentTypePage>(Top);
        Assert.Contains("alert: Comming Soon", output.ToString());
    }

    [Fact]
    public void ContentList_PullReloads_ItemOpensWebPage()
    {
        Launch();
        Tap("btnTeacherBranch", "btnArabic", "btnSpecialty", "VideosButton");
        Assert.Equal(2, List.ContentList.Count);

        // The list is emptied by hand, so two items after the pull show that refreshing ran
        // LoadContents again and refilled it.
        List.ContentList.Clear();
        Find<RefreshView>(Top).IsRefreshing = true;
        Assert.Equal(2, List.ContentList.Count);
        Assert.False(List.IsBusy);

        // Selecting the second entry opens its page; the expected address is the embed form of
        // that entry's video.
        Top.FindByName<CollectionView>("collection").SelectedItem = List.ContentList[1];
        var page = Assert.IsType<WebViewPage>(Top);
        Assert.Equal("https://www.youtube.com/embed/kJiHgFeDcBa?autoplay=true&mute=false", page.Url);
    }

    [Fact]
    public void ContentList_KeyWithNoEntryIsEmpty()
    {
        Launch();
        Tap("btnTeacherBranch", "btnEnglish", "btnSpecialty", "VideosButton");
        Assert.IsType<ContentListPage>(Top);
        // No entry has the key English/Specialty/Videos, so GetValueOrDefault yields null, the
        // loop runs over an empty list, and IsBusy is still reset.
        Assert.Empty(List.ContentList);
        Assert.False(List.IsBusy);
    }
}
