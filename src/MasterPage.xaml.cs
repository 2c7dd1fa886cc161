/*
 * Page whose event handlers hand off to shared actions that open Telegram or return home.
 */
namespace teldeno;

public partial class MasterPage : ContentPage
{
    public MasterPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Async void fits the event-handler signature while still awaiting the shared call.
    /// </summary>
    public async void OpenTelegram(object sender, EventArgs e)
    {
        await SharedActions.OpenTelegramAsync();
    }

    void OpenHome(object sender, EventArgs e)
    {
        SharedActions.GoToHome();
    }
}
