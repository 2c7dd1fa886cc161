// Stand-in for the device services that MAUI's Essentials gets from Android and lacks on net10.0:
// the UI thread's dispatcher, a Preferences store kept in a file, a browser that prints the address it opens,
// and the device's facts (an Android phone).
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Devices;

namespace Microsoft.Maui;

/// <summary>The device plays one UI thread, so work sent to it runs at once.</summary>
internal class UiThread : IDispatcherProvider, IDispatcher
{
    public IDispatcher? GetForCurrentThread() => this;

    public bool IsDispatchRequired => false;

    public bool Dispatch(Action action)
    {
        action();
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();

    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
}

internal class FilePreferences : IPreferences
{
    private static readonly string file = Path.Combine(AppContext.BaseDirectory, "preferences.json");

    private static Dictionary<string, string> Load() =>
        File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))! : [];

    private static void Save(Dictionary<string, string> values) => File.WriteAllText(file, JsonSerializer.Serialize(values));

    public bool ContainsKey(string key, string? sharedName = null) => Load().ContainsKey(key);

    public void Remove(string key, string? sharedName = null)
    {
        var values = Load();
        values.Remove(key);
        Save(values);
    }

    public void Clear(string? sharedName = null) => Save([]);

    public void Set<T>(string key, T value, string? sharedName = null)
    {
        var values = Load();
        values[key] = Convert.ToString(value, CultureInfo.InvariantCulture)!;
        Save(values);
    }

    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        Load().TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
}

internal class PrintingBrowser : IBrowser
{
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        Console.WriteLine($"browser: {uri}");
        return Task.FromResult(true);
    }
}

internal class Phone : IDeviceInfo
{
    public string Model => "stand-in";
    public string Manufacturer => "stand-in";
    public string Name => "stand-in";
    public string VersionString => "13";
    public Version Version => new(13, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}
