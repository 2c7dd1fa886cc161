using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using teldeno.Enums;
using teldeno.Models;

namespace teldeno.ViewModels;

public partial class ContentsViewModel : ObservableObject
{
    private readonly Specialty specialty;
    private readonly ContentCategory category;
    public readonly ContentType contentType;

    [ObservableProperty]
    private bool isBusy;

    // Enables the refresh view, so setting IsBusy or pulling the list starts a load.
    [ObservableProperty]
    private bool firstLoad = true;

    public ObservableCollection<Content> ContentList { get; } = [];

    public ContentsViewModel(Specialty specialty, ContentCategory category, ContentType contentType)
    {
        this.specialty = specialty;
        this.category = category;
        this.contentType = contentType;
    }

    /// <summary>
    /// Fills the list from contents.json, keyed "Specialty/ContentCategory/ContentType" like a notification's Path;
    /// a key with no entry gives an empty list.
    /// </summary>
    [RelayCommand]
    private void LoadContents()
    {
        using var stream = typeof(ContentsViewModel).Assembly.GetManifestResourceStream("contents.json")!;
        var contents = JsonSerializer.Deserialize<Dictionary<string, List<Content>>>(stream)!;
        ContentList.Clear();
        foreach (var content in contents.GetValueOrDefault($"{specialty}/{category}/{contentType}") ?? [])
        {
            ContentList.Add(content);
        }
        IsBusy = false;
    }
}
