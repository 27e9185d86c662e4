// Stand-in for Mono.Android's Android.App: activities, services, pending intents and notifications of the stand-in phone.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    public class Service : ContextWrapper
    {
    }

    /// <summary>
    /// Created and driven by the stand-in phone (Phone.StartActivity): OnCreate then OnStart, or
    /// OnNewIntent for a SingleTop activity already on top; OnDestroy when it leaves the stack.
    /// </summary>
    public class Activity : ContextWrapper
    {
        public Intent Intent { get; set; }
        public Application Application => (Application)ApplicationContext;

        /// <summary>
        /// These lifecycle methods do nothing, so an override that skips the base call goes
        /// unnoticed here, whereas Android throws SuperNotCalledException when OnCreate, OnStart or
        /// OnDestroy does not call the base method.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnDestroy() { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        internal void PerformCreate(Bundle bundle) => OnCreate(bundle);
        internal void PerformStart() => OnStart();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformDestroy() => OnDestroy();
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x8000000
    }

    public class PendingIntent
    {
        public class CanceledException : Exception
        {
        }

        PendingIntent(Intent intent, PendingIntentFlags flags)
        {
            Intent = intent;
            Flags = flags;
        }

        /// <summary>The Intent a tap starts (kept so the host can see where a tap leads).</summary>
        public Intent Intent { get; }
        public PendingIntentFlags Flags { get; }
        bool canceled;

        /// <summary>The live PendingIntents by activity and request code; extras are not compared.</summary>
        static readonly Dictionary<(Type, int), PendingIntent> live = new Dictionary<(Type, int), PendingIntent>();

        /// <summary>As Android does: a live match is kept unless CancelCurrent cancels it for a new one.</summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (live)
            {
                var key = (intent.Component, requestCode);
                if (live.TryGetValue(key, out var match) && !match.canceled)
                {
                    // UpdateCurrent is ignored, so a kept match keeps its first Intent and that
                    // Intent's extras, unlike Android, where UpdateCurrent replaces the extras of
                    // the existing PendingIntent with the new Intent's.
                    if (!flags.HasFlag(PendingIntentFlags.CancelCurrent))
                        return match;
                    match.canceled = true;
                }
                return live[key] = new PendingIntent(intent, flags);
            }
        }

        internal static void CancelAll()
        {
            lock (live)
            {
                foreach (var pendingIntent in live.Values)
                    pendingIntent.canceled = true;
                live.Clear();
            }
        }

        /// <summary>A tap: starts the Intent's activity; a OneShot intent works once.</summary>
        public void Send()
        {
            if (canceled)
            {
                throw new CanceledException();
            }
            canceled = Flags.HasFlag(PendingIntentFlags.OneShot);
            Phone.StartActivity(Intent);
        }
    }

    public class Notification
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public string ChannelId { get; set; }
        public int Icon { get; set; }
        public int Color { get; set; }
        public bool AutoCancel { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public Bundle Extras { get; } = new Bundle();
    }

    public enum NotificationImportance
    {
        Max = 5
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public bool Vibration { get; private set; } = true;
        public NotificationVisibility LockscreenVisibility { get; set; }

        public void EnableVibration(bool vibration) => Vibration = vibration;
    }

    public class StatusBarNotification
    {
        public int Id { get; set; }
        public Notification Notification { get; set; }
    }

    /// <summary>The phone's notification shade: channels and the notifications posted, by id.</summary>
    public class NotificationManager
    {
        internal static readonly NotificationManager System = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly List<StatusBarNotification> posted = new List<StatusBarNotification>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // An existing channel keeps its settings.
            if (!channels.ContainsKey(channel.Id))
            {
                channels[channel.Id] = channel;
            }
        }

        public NotificationChannel GetNotificationChannel(string id) => channels.TryGetValue(id, out var c) ? c : null;

        /// <summary>A notification posted again under the same id replaces the earlier one.</summary>
        public void Notify(int id, Notification notification)
        {
            posted.RemoveAll(n => n.Id == id);
            posted.Add(new StatusBarNotification { Id = id, Notification = notification });
        }

        public void CancelAll() => posted.Clear();

        public StatusBarNotification[] GetActiveNotifications() => posted.ToArray();
    }
}
