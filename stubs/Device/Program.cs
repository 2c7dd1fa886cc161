// Stand-in for the phone. It starts the app as Android does: MainApplication, then MainActivity launched with the
// extras given as `--es KEY VALUE` (as `adb shell am start` takes them). It shows the top page as text (its title,
// its visible buttons and list items numbered, its labels, a web view's address) and takes typed input: a number taps
// that button or selects that item, `back` pops the top modal page, `pull` pulls the list to refresh,
// `intent --es KEY VALUE ...` hands the running activity a new intent. End of input quits.
using Android.Content;
using Android.Runtime;
using teldeno;

new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
var activity = new MainActivity();
activity.Launch(Extras(args));
var taps = Show();
while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words is ["back"])
    {
        _ = Top().Navigation.PopModalAsync();
    }
    else if (words is ["pull"])
    {
        Top().GetVisualTreeDescendants().OfType<RefreshView>().FirstOrDefault()?.IsRefreshing = true;
    }
    else if (words is ["intent", ..])
    {
        activity.DeliverNewIntent(Extras(words[1..]));
    }
    else if (int.TryParse(line, out var number) && number >= 1 && number <= taps.Count)
    {
        taps[number - 1]();
    }
    taps = Show();
}

static Intent Extras(string[] words)
{
    var intent = new Intent();
    for (int i = 0; i + 2 < words.Length; i += 3)
    {
        if (words[i] == "--es")
        {
            intent.PutExtra(words[i + 1], words[i + 2]);
        }
    }
    return intent;
}

static Page Top()
{
    var window = Application.Current!.Windows[0];
    return window.Navigation.ModalStack.LastOrDefault() ?? window.Page!;
}

static bool Shown(Element element) =>
    element is not VisualElement { IsVisible: false } && (element.Parent is null || Shown(element.Parent));

static List<Action> Show()
{
    var page = Top();
    var taps = new List<Action>();
    Console.WriteLine($"== {page.Title} ==");
    foreach (var element in page.GetVisualTreeDescendants().OfType<Element>().Where(Shown))
    {
        switch (element)
        {
            case Button button:
                taps.Add(button.SendClicked);
                Console.WriteLine($"[{taps.Count}] {button.Text}");
                break;
            case Label label when (label.Text ?? label.FormattedText?.ToString()) is { Length: > 0 } text:
                Console.WriteLine(text);
                break;
            case WebView { Source: UrlWebViewSource source }:
                Console.WriteLine($"web: {source.Url}");
                break;
            case CollectionView collection:
                foreach (var item in collection.ItemsSource.Cast<object>())
                {
                    var view = (BindableObject)collection.ItemTemplate.CreateContent();
                    view.BindingContext = item;
                    taps.Add(() => collection.SelectedItem = item);
                    Console.WriteLine($"[{taps.Count}] {(view as Label)?.Text}");
                }
                break;
        }
    }
    return taps;
}
