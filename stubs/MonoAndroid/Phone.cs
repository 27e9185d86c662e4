// Stand-in for the phone itself: the installed app (package name, version name), the activity stack,
// and the start of the activity an Intent names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Host
{
    public static class Phone
    {
        /// <summary>Host state: the installed app's package name and version name.</summary>
        public static string PackageName { get; set; } = "com.example.app";
        public static string VersionName { get; set; } = "1.0";

        /// <summary>The task's activities, bottom to top.</summary>
        public static List<Activity> Activities { get; } = new List<Activity>();
        public static Activity Top => Activities.LastOrDefault();

        static readonly Queue<Intent> pending = new Queue<Intent>();
        static bool starting;

        /// <summary>
        /// As Android does, the start happens after the caller's own callback returns: an activity
        /// started from OnCreate is created once that OnCreate is done.
        /// </summary>
        public static void StartActivity(Intent intent)
        {
            pending.Enqueue(intent);
            if (starting)
            {
                return;
            }
            starting = true;
            try
            {
                while (pending.Count > 0)
                {
                    Start(pending.Dequeue());
                }
            }
            finally
            {
                starting = false;
            }
        }

        /// <summary>A new process: no activities, nothing waiting, no notifications or pending intents.</summary>
        public static void Reset()
        {
            Activities.Clear();
            pending.Clear();
            NotificationManager.System.CancelAll();
            PendingIntent.CancelAll();
        }

        static void Start(Intent intent)
        {
            var attribute = intent.Component.GetCustomAttribute<ActivityAttribute>() ?? new ActivityAttribute();
            var existing = Activities.FindLastIndex(a => a.GetType() == intent.Component);
            if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && existing >= 0)
            {
                // The activities above the named one are finished.
                while (Activities.Count > existing + 1)
                {
                    Finish(Top);
                }
                if (attribute.LaunchMode != LaunchMode.SingleTop)
                {
                    Finish(Top);
                }
            }
            if (Top != null && Top.GetType() == intent.Component && attribute.LaunchMode == LaunchMode.SingleTop)
            {
                Top.PerformNewIntent(intent);
                return;
            }

            var previous = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
            // An activity marked NoHistory is finished once the user leaves it.
            if (previous != null && Activities.Contains(previous) && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
            {
                Finish(previous);
            }
        }

        static void Finish(Activity activity)
        {
            Activities.Remove(activity);
            activity.PerformDestroy();
        }
    }
}
