using teldeno.Enums;

namespace teldeno.Views.Teacher;

public partial class MainPage : MasterPage
{
    public MainPage()
    {
        InitializeComponent();
    }

    private async void btnSpecialty_Clicked(object sender, EventArgs e)
    {
        // Each button carries its specialty as its CommandParameter.
        await Navigation.PushModalAsync(new DepartmentsPage((Specialty)((Button)sender).CommandParameter));
    }
}
