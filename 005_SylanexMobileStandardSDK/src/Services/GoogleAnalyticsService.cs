/*
 * Reports analytics by writing one console line per hit instead of sending it anywhere. Each of
 * the three report methods formats its own text and passes it to Hit, with a word naming the kind
 * of hit. Hit prefixes the tracking id and an app label that the constructor builds once.
 */
using System;
using Sylanex.Mobile.Standard.SDK.Models.Enums;

namespace Sylanex.Mobile.Standard.SDK.Services
{
    public interface IGoogleAnalyticsService
    {
        void ReportNavigation(GAMobileViewEnum view);
        void ReportEvent(GAMobileActionEnum action, string label);
        void ReportException(string source, Exception exception);
    }

    /// <summary>
    /// Google Analytics is out of reach here: each hit is written to the console with the
    /// tracking id and the app it comes from.
    /// </summary>
    public class GoogleAnalyticsService : IGoogleAnalyticsService
    {
        readonly string trackingId;
        readonly string app;

        public GoogleAnalyticsService(string trackingId, string appId, string appName, string appVersion)
        {
            this.trackingId = trackingId;
            // Example: name Demo, id d and version 3 give "Demo (d) 3".
            app = $"{appName} ({appId}) {appVersion}";
        }

        void Hit(string kind, string text)
        {
            Console.WriteLine($"[analytics {trackingId}] {app} {kind}: {text}");
        }

        public void ReportNavigation(GAMobileViewEnum view)
        {
            Hit("screen", view.ToString());
        }

        public void ReportEvent(GAMobileActionEnum action, string label)
        {
            Hit("event", $"{action} {label}");
        }

        public void ReportException(string source, Exception exception)
        {
            // A null exception still logs a line, with an empty type and message.
            Hit("exception", $"{source}: {exception?.GetType().Name}: {exception?.Message}");
        }
    }
}
