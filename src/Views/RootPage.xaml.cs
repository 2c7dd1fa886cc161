/*
 * Lets the user pick the teacher or student branch, saves the choice as the "Branch" preference,
 * and swaps the app's main page accordingly.
 */
using teldeno.Views.Student;
using teldeno.Views.Teacher;

namespace teldeno.Views;

public partial class RootPage : ContentPage
{
    public RootPage()
    {
        InitializeComponent();
    }

    private void btnTeacherBranch_Clicked(object sender, EventArgs e)
    {
        Preferences.Set("Branch", "Teacher");
        // Replaces the root page instead of pushing onto the navigation stack.
        Application.Current.MainPage = new Teacher.MainPage();
    }
    private void btnStudentBranch_Clicked(object sender, EventArgs e)
    {
        Preferences.Set("Branch", "Student");
        Application.Current.MainPage = new Student.MainPage();
    }
}
