/*
 * Shell container whose constructor only loads its XAML-defined layout.
 */
using teldeno.Views;
using teldeno.Views.Teacher;

namespace teldeno;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
        
    }
}
