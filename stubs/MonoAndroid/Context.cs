// Stand-in for Mono.Android's Android.Content: contexts and the Intents that name what the phone starts.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Host;
using Android.OS;

namespace Android.Content
{
    public class Context
    {
        public const string NotificationService = "notification";

        public virtual string PackageName => Phone.PackageName;
        public virtual PackageManager PackageManager => new PackageManager();
        public virtual Context ApplicationContext => Android.App.Application.Context;

        /// <summary>
        /// Only the notification service exists here; any other name gives null in this stub, where
        /// Android returns the matching system service.
        /// </summary>
        public virtual object GetSystemService(string name)
        {
            return name == NotificationService ? NotificationManager.System : null;
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.StartActivity(intent);
        }
    }

    public class ContextWrapper : Context
    {
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity or service class this Intent names.</summary>
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras { get; } = new Bundle();

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras.PutString(name, value);
            return this;
        }

        public bool HasExtra(string name) => Extras.ContainsKey(name);

        public string GetStringExtra(string name) => Extras.GetString(name);
    }
}
