// Stand-in for the Android support library's Android.Support.V4.App: NotificationCompat.Builder and
// NotificationManagerCompat, which post to the phone's notification shade.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetColor(int argb)
            {
                notification.Color = argb;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString(Notification.ExtraTitle, title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString(Notification.ExtraText, text);
                return this;
            }

            /// <summary>
            /// Build returns the one Notification this builder has been filling in, so a second
            /// Build gives the same object, unlike the support library, which makes a new
            /// Notification on each call.
            /// </summary>
            public Notification Build() => notification;
        }
    }

    public class NotificationManagerCompat
    {
        readonly NotificationManager manager;

        NotificationManagerCompat(Context context)
        {
            manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
        }

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(context);

        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
    }
}
