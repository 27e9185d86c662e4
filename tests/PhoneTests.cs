using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Acr.UserDialogs;
using Android.Content;
using Android.Host;
using Android.Telephony;
using Autofac;
using Firebase.Iid;
using Firebase.Messaging;
using Studio.Client.Api;
using Sylanex.Mobile.Droid;
using Sylanex.Mobile.Droid.Local;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Studio.Tests
{
    /// <summary>
    /// The app on the phone stand-in, against a fresh stand-in Studio API. Each test is a new install
    /// (its data folder made as the Android head makes it, no company chosen yet, the FCM token
    /// issued, internet on, nothing kept by the stand-ins), started through MainActivity or
    /// SplashActivity. Background work of a start (announcement, profile refresh, credits, device
    /// registration, notification taps) is let finish before the next start and the next test.
    /// </summary>
    public abstract class PhoneTests : ClientApiServerTests
    {
        static int requests;
        readonly string home = Directory.CreateTempSubdirectory("phone").FullName;
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");

        /// <summary>Counts the app's HTTP requests in flight.</summary>
        static PhoneTests()
        {
            var listener = new MeterListener();
            listener.InstrumentPublished = (instrument, l) =>
            {
                if (instrument.Name == "http.client.active_requests")
                    l.EnableMeasurementEvents(instrument);
            };
            listener.SetMeasurementEventCallback<long>((_, change, _, _) => Interlocked.Add(ref requests, (int)change));
            listener.Start();
        }

        protected PhoneTests()
        {
            Environment.SetEnvironmentVariable("HOME", home);
            DatabaseSetup.Init();
            BaseService.SubdomainName = null;
            StripeService.ApiBase = server.Url;
            NewProcess();
            Phone.VersionName = "2.0";
            FirebaseInstanceId.Instance.Token = "token-1";
            FirebaseMessaging.Instance.Topics.Clear();
            SmsManager.Default.Sent.Clear();
            UserDialogs.Clear();
            Forms.OpenedUris.Clear();
            Connectivity.HostNetworkAccess = NetworkAccess.Internet;
        }

        public override void Dispose()
        {
            Settle();
            Connectivity.HostNetworkAccess = null;
            Environment.SetEnvironmentVariable("HOME", oldHome);
            Directory.Delete(home, true);
            base.Dispose();
        }

        /// <summary>No activities, nothing posted, the app's statics as a new process has them.</summary>
        static void NewProcess()
        {
            Phone.Reset();
            App.instance = null;
            App.IsAppStarted = false;
            App.IsPaymentViewDisplayed = true;
        }

        /// <summary>
        /// Waits until no request of the app is in flight and no work is queued, over several looks
        /// in a row.
        /// </summary>
        protected static void Settle()
        {
            var until = DateTime.Now.AddSeconds(10);
            for (int quiet = 0; quiet < 4; quiet = Volatile.Read(ref requests) == 0 && ThreadPool.PendingWorkItemCount == 0 ? quiet + 1 : 0)
            {
                Assert.True(DateTime.Now < until, "background work still running");
                Thread.Sleep(25);
            }
        }

        /// <summary>
        /// The app launched in a new process (the last one's work done) through the activity Android
        /// starts: MainActivity, or SplashActivity with a notification's extras.
        /// </summary>
        protected static App Start(Type activity = null, params (string key, string value)[] extras)
        {
            Settle();
            NewProcess();
            var intent = new Intent(Android.App.Application.Context, activity ?? typeof(MainActivity));
            foreach (var (key, value) in extras)
                intent.PutExtra(key, value);
            Phone.StartActivity(intent);
            return (App)Xamarin.Forms.Application.Current;
        }

        /// <summary>What an earlier sign-in as Ana (user 1) left in the store.</summary>
        protected void StoreSession(string firstName = "Ana")
        {
            lock (server.Store)
                server.Store.AccessTokens["token-ana"] = 1;
            var store = new DatabaseService();
            store.Set(AppProperty.CompanyName, "Bririvex");
            store.Set(AppProperty.UserId, "1");
            store.Set(AppProperty.AccessToken, "token-ana");
            store.Set(AppProperty.FirstName, firstName);
            store.Set(AppProperty.Email, "ana@example.com");
        }

        /// <summary>The client pointed at a closed port on 127.0.0.1: no server answers.</summary>
        protected static void ServerDown()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            BaseService.ApiAddress = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
        }

        protected static IDatabaseService Store => CoreAutofacBootstrapper.Container.Resolve<ISylanexServices>().Database;

        /// <summary>The page on top of the menu's detail.</summary>
        protected static Page Shown(App app) => ((Xamarin.Forms.NavigationPage)Assert.IsType<RootPage>(app.MainPage).Detail).CurrentPage;

        protected static List<string> Alerts(bool titled = false) =>
            UserDialogs.Shown.Where(d => d.Kind == "Alert").Select(d => titled ? d.Title + ": " + d.Message : d.Message).ToList();

        /// <summary>Types the text one key at a time after what the entry holds.</summary>
        protected static void Type(Entry entry, string text)
        {
            foreach (var key in text)
                entry.Text = (entry.Text ?? "") + key;
        }

        /// <summary>Clears the named entry, then types the text.</summary>
        protected static void Type(Page page, string entry, string text)
        {
            var field = page.FindByName<Entry>(entry);
            field.Text = "";
            Type(field, text);
        }

        protected static void Tap(Button button) => ((IButtonController)button).SendClicked();

        protected static void Tap(Page page, string button) => Tap(page.FindByName<Button>(button));

        protected static void WaitFor(Func<bool> done)
        {
            for (var until = DateTime.Now.AddSeconds(10); !done(); Thread.Sleep(25))
                Assert.True(DateTime.Now < until, "timed out");
        }

        protected static IEnumerable<Element> All(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(All).Prepend(element);

        protected static List<string> Texts(Element element) => All(element).OfType<Label>().Select(l => l.Text).ToList();
    }
}
