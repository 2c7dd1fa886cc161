/*
 * Lists content from the passed view model and opens a tapped item in a modal WebViewPage with the
 * view model's content type; another handler opens the shared channel link.
 */
using teldeno.ViewModels;

namespace teldeno;

public partial class ContentListPage : MasterPage
{
    readonly ContentsViewModel viewModel;
    public ContentListPage(ContentsViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
        this.viewModel = viewModel;
    }
    private async void OpenTelegram(object sender, EventArgs e)
    {
        await SharedActions.OpenTelegramAsync();
    }
    private async void collection_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (collection.SelectedItem == null)
        {
            return;
        }

        var content = collection.SelectedItem as Models.Content;
        // Clearing the selection lets the same item be tapped again; the change it raises
        // re-enters this handler, which returns at the null check.
        collection.SelectedItem = null;
        await Navigation.PushModalAsync(new WebViewPage(content!.Url, viewModel.contentType));
    }
}
