// The Android host's part: launches SplashActivity (with a notification's extras, if given), can
// deliver one push message to MyFirebaseMessagingService, then prints the page the app shows and
// what the stand-ins kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Telephony;
using Autofac;
using Firebase.Iid;
using Firebase.Messaging;
using Studio.Client.Api;
using Sylanex.Mobile.Droid;
using Sylanex.Mobile.Droid.Plugins;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.ViewModels;

static class Program
{
    /// <summary>
    /// Any --name value pair parses, not only those listed; Main reads only the names it asks for.
    /// </summary>
    const string Usage = "usage: AndroidHost [--api URL] [--data DIR] [--token FCM_TOKEN] [--version NAME]\n" +
        "  [--type T --notificationValue V --notificationId N] [--email E --password P] [--push key=value ...] [--tap]";

    static int Main(string[] args)
    {
        var options = new Dictionary<string, string>();
        var push = new Dictionary<string, string>();
        // --tap takes no value; --push takes the following key=value words until one starts with
        // -- or has no '='; any other -- flag takes the next word; anything else, including a flag
        // at the end with no value, prints usage and returns 2.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--tap")
                options["tap"] = "yes";
            else if (args[i] == "--push")
                while (i + 1 < args.Length && !args[i + 1].StartsWith("--") && args[i + 1].Contains('='))
                {
                    // Splits at the first '=' only, so a=b=c gives key a and value b=c; a repeated
                    // key keeps its last value.
                    var pair = args[++i].Split('=', 2);
                    push[pair[0]] = pair[1];
                }
            else if (args[i].StartsWith("--") && i + 1 < args.Length)
                options[args[i].Substring(2)] = args[++i];
            else
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
        }
        // The flag's value when given, else the fallback, which may itself be null.
        string Option(string name, string fallback) => options.TryGetValue(name, out var value) ? value : fallback;

        // The app's data folder is MyDocuments, which follows HOME.
        var data = Path.GetFullPath(Option("data", Environment.GetEnvironmentVariable("ANDROIDHOST_DATA") ?? "androidhost-data"));
        Directory.CreateDirectory(data);
        Environment.SetEnvironmentVariable("HOME", data);
        // Null when neither --api nor STUDIO_API_URL is set; then StripeService keeps Stripe's
        // default address.
        BaseService.ApiAddress = Option("api", Environment.GetEnvironmentVariable("STUDIO_API_URL"));
        // The stand-in Studio API also answers Stripe's card token call.
        if (BaseService.ApiAddress != null)
            Sylanex.Mobile.Standard.SDK.Services.StripeService.ApiBase = BaseService.ApiAddress;
        Phone.VersionName = Option("version", Phone.VersionName);
        // A new random token each run unless --token is given: fcm- followed by 32 hex digits.
        FirebaseInstanceId.Instance.Token = Option("token", "fcm-" + Guid.NewGuid().ToString("N"));

        // Only those of the three notification extras given as options are copied onto the launch
        // intent.
        var launch = new Intent(Application.Context, typeof(SplashActivity));
        foreach (var key in new[] { "type", "notificationValue", "notificationId" })
            if (options.ContainsKey(key))
                launch.PutExtra(key, options[key]);
        Phone.StartActivity(launch);

        // The user signs in on the page the app shows.
        if (options.ContainsKey("email"))
        {
            // Container is set by a bootstrapper's Run; until the launch has run one, it is null
            // here.
            var signIn = CoreAutofacBootstrapper.Container.Resolve<SignInViewModel>();
            signIn.Email = options["email"];
            signIn.Password = Option("password", "");
            signIn.SignInCommand.Execute(null);
            // Polls every 100 ms, at most 100 times (about 10 s), for the signed-in
            // MasterDetailPage; on timeout it goes on without an error.
            for (int i = 0; i < 100 && !(Xamarin.Forms.Application.Current.MainPage is Xamarin.Forms.MasterDetailPage); i++)
                Thread.Sleep(100);
        }

        if (push.Count > 0)
        {
            new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(push));
            var posted = ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).GetActiveNotifications();
            // --tap fires only the content intent of the last active notification; with none
            // posted it does nothing.
            if (options.ContainsKey("tap") && posted.Length > 0)
                posted.Last().Notification.ContentIntent.Send();
        }
        // The app's own background work (pages opened from a tap, the registration) settles.
        Thread.Sleep(1500);

        Print();
        return 0;
    }

    static void Print()
    {
        var app = Xamarin.Forms.Application.Current;
        var page = app?.MainPage;
        // Descends to the innermost page: top modal first, then a menu's detail, then a navigation
        // page's current page, until none applies; the CurrentPage != navigation check stops a
        // page that is its own current page from looping forever.
        while (true)
        {
            if (page?.Navigation.ModalStack.Count > 0)
                page = page.Navigation.ModalStack.Last();
            else if (page is Xamarin.Forms.MasterDetailPage menu)
                page = menu.Detail;
            else if (page is Xamarin.Forms.NavigationPage navigation && navigation.CurrentPage != navigation)
                page = navigation.CurrentPage;
            else
                break;
        }
        Console.WriteLine($"activity: {Phone.Top?.GetType().Name}");
        Console.WriteLine($"page: {page?.GetType().Name} \"{page?.Title}\" ({page?.BindingContext?.GetType().Name})");
        Console.WriteLine("dialogs:");
        foreach (var dialog in UserDialogs.Shown)
            Console.WriteLine($"  {dialog}");
        Console.WriteLine("notifications:");
        foreach (var n in ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).GetActiveNotifications())
        {
            var tap = n.Notification.ContentIntent.Intent;
            // One line per notification: id, title, text, the component its tap opens, then that
            // intent's extras as key=value.
            Console.WriteLine($"  #{n.Id} \"{n.Notification.Extras.GetString(Notification.ExtraTitle)}\" \"{n.Notification.Extras.GetString(Notification.ExtraText)}\" -> {tap.Component.Name} "
                + string.Join(" ", tap.Extras.KeySet().Select(k => $"{k}={tap.GetStringExtra(k)}")));
        }
        Console.WriteLine("texts:");
        foreach (var sms in SmsManager.Default.Sent)
            Console.WriteLine($"  to {sms.To}: {sms.Text}");
        Console.WriteLine($"topics: {string.Join(", ", FirebaseMessaging.Instance.Topics)}");
        Console.WriteLine($"opened: {string.Join(", ", Xamarin.Forms.Forms.OpenedUris)}");
    }
}
