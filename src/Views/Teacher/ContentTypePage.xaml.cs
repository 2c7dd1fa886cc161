/*
 * Opens a modal content list for one specialty, one competency category and the content type the
 * user picks. Each list button builds a ContentsViewModel from the stored pair plus its own type,
 * pushes a ContentListPage with it, and only after the push completes sets IsBusy on that view
 * model. Interactive exams show only a placeholder alert, and the Telegram button hands off to the
 * shared action.
 */
using teldeno.Enums;
using teldeno.ViewModels;

namespace teldeno.Views.Teacher;

public partial class ContentTypePage : MasterPage
{
    /// <summary>
    /// Both fields are fixed at construction and passed unchanged into every view model this page
    /// creates.
    /// </summary>
    private readonly Specialty specialty;
    private readonly ContentCategory category;

    public ContentTypePage(Specialty specialty, ContentCategory category)
    {
        this.specialty = specialty;
        this.category = category;
        InitializeComponent();
    }

    private async void OpenTelegram(object sender, EventArgs e)
    {
        await SharedActions.OpenTelegramAsync();
    }

    private async void MaterialsButton_Clicked(object sender, EventArgs e)
    {
        var viewModel = new ContentsViewModel(specialty, category, ContentType.Materials);
        await Navigation.PushModalAsync(new ContentListPage(viewModel));
        // Runs only after the modal push has finished, so the list page is already shown when the
        // flag changes.
        viewModel.IsBusy = true;
    }

    private async void PDFExamsButton_Clicked(object sender, EventArgs e)
    {
        var viewModel = new ContentsViewModel(specialty, category, ContentType.PDFExams);
        await Navigation.PushModalAsync(new ContentListPage(viewModel));
        viewModel.IsBusy = true;
    }

    private async void GoogleFormsExamsButton_Clicked(object sender, EventArgs e)
    {
        var viewModel = new ContentsViewModel(specialty, category, ContentType.GoogleFormsExams);
        await Navigation.PushModalAsync(new ContentListPage(viewModel));
        viewModel.IsBusy = true;
    }

    private async void InteractiveExamsButton_Clicked(object sender, EventArgs e)
    {
        // The alert is raised on the application's main page rather than on this modal page.
        await Application.Current.MainPage.DisplayAlert("Comming Soon", "Comming Soon...", "OK");
    }

    private async void VideosButton_Clicked(object sender, EventArgs e)
    {
        var viewModel = new ContentsViewModel(specialty, category, ContentType.Videos);
        await Navigation.PushModalAsync(new ContentListPage(viewModel));
        viewModel.IsBusy = true;
    }
}
