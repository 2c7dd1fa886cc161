/*
 * Code-behind for the student main page; it only loads its XAML.
 */
namespace teldeno.Views.Student;

public partial class MainPage : MasterPage
{
    public MainPage()
    {
        InitializeComponent();
    }
}
