/*
 * Shows the competency categories for one specialty. Each category button pushes a ContentTypePage
 * modally with that specialty and its own category, while the interactive exams button only shows
 * a placeholder alert.
 */
using teldeno.Enums;

namespace teldeno.Views.Teacher;

public partial class DepartmentsPage : MasterPage
{
    /// <summary>
    /// Set once in the constructor and forwarded to each ContentTypePage this page opens.
    /// </summary>
    private readonly Specialty specialty;

    public DepartmentsPage(Specialty specialty)
    {
        // The specialty is assigned after InitializeComponent, which works because the handlers
        // read it only on clicks.
        InitializeComponent();
        this.specialty = specialty;
    }

    private async void OpenTelegram(object sender, EventArgs e)
    {
        await SharedActions.OpenTelegramAsync();
    }

    private async void btnBehavioralCompetencies_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new ContentTypePage(specialty, ContentCategory.BehavioralCompetencies));
    }

    private async void btnLanguageCompetencies_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new ContentTypePage(specialty, ContentCategory.LanguageCompetencies));
    }

    private async void btnCognitiveAndTechnologicalCompetencies_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new ContentTypePage(specialty, ContentCategory.CognitiveAndTechnologicalCompetencies));
    }

    private async void btnEducationalCompetencies_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new ContentTypePage(specialty, ContentCategory.EducationalCompetencies));
    }

    private async void btnSpecialty_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new ContentTypePage(specialty, ContentCategory.Specialty));
    }

    private async void btnInteractiveExams_Clicked(object sender, EventArgs e)
    {
        await Application.Current.MainPage.DisplayAlert("Comming Soon", "Comming Soon...", "OK");
    }
}
