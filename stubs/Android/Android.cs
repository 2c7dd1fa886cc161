// Stand-in for the Android host's own types (Mono.Android, Google Play services ads, Firebase, AndroidX):
// only the members that MainActivity.cs, MainApplication.cs and Resource.Designer.cs call.
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        public Intent? Intent { get; set; }

        /// <summary>What the system does when it launches the activity with an intent.</summary>
        public void Launch(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
            OnStart();
        }

        /// <summary>What the system does when an intent reaches the running activity.</summary>
        public void DeliverNewIntent(Intent intent) => OnNewIntent(intent);

        protected virtual void OnCreate(Bundle? savedInstanceState)
        {
        }

        protected virtual void OnNewIntent(Intent? intent)
        {
        }

        protected virtual void OnStart()
        {
        }

        /// <summary>
        /// This stub does nothing here, whereas Android asks the user and reports the answer to the
        /// activity's OnRequestPermissionsResult.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
        }
    }

    public enum NotificationImportance
    {
        Max = 5
    }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }
    }

    public class NotificationManager
    {
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }
}

namespace Android.Content
{
    using Android.App;
    using Android.Content.PM;
    using Android.OS;

    public class Context
    {
        public const string NotificationService = "notification";

        /// <summary>
        /// This stub returns a new NotificationManager whatever name is asked for, unlike Android,
        /// which gives the service that is named.
        /// </summary>
        public object? GetSystemService(string name) => new NotificationManager();

        /// <summary>
        /// This stub always reports Granted; Android reports whether the app actually holds the
        /// permission.
        /// </summary>
        public Permission CheckSelfPermission(string permission) => Permission.Granted;
    }

    public class Intent
    {
        private Bundle? extras;

        /// <summary>A copy, as on Android: changing it leaves the intent's extras as they are.</summary>
        public Bundle? Extras => extras is null ? null : new Bundle(extras);

        public Intent PutExtra(string name, string? value)
        {
            (extras ??= new Bundle()).PutString(name, value);
            return this;
        }

        public Intent ReplaceExtras(Bundle extras)
        {
            this.extras = new Bundle(extras);
            return this;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.OS
{
    public class Bundle
    {
        private readonly Dictionary<string, string?> values = [];

        public Bundle()
        {
        }

        public Bundle(Bundle bundle) => values = new(bundle.values);

        public ICollection<string>? KeySet() => values.Keys;

        public string? GetString(string? key) => key is null ? null : values.GetValueOrDefault(key);

        public void PutString(string key, string? value) => values[key] = value;

        public void Clear() => values.Clear();
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }
}

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        /// <summary>
        /// This stub only prints a line, whereas the Google Mobile Ads SDK really starts up when
        /// this is called.
        /// </summary>
        public static void Initialize(Android.Content.Context context) => Console.WriteLine("ads: MobileAds initialized");
    }
}

namespace Firebase.Messaging
{
    /// <summary>Only the namespace is used by the app.</summary>
    public class FirebaseMessagingService
    {
    }
}

namespace AndroidX.Core.App
{
    /// <summary>Only the namespace is used by the app.</summary>
    public class NotificationCompat
    {
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    public class ResourceConstant
    {
    }
}
