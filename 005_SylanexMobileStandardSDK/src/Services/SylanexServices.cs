/*
 * Bundles five shared services behind one interface. Bootstrapper passes it as the first argument
 * to RootPage and LoginEvent. The container builds SylanexServices by passing each dependency to
 * its constructor, which stores them in get-only properties. ISmsService sits here too:
 * Bootstrapper registers it as a lookup through DependencyService that throws when the platform
 * supplies none.
 */
using Acr.UserDialogs;
using Studio.Client.Api;
using Sylanex.Mobile.Standard.SDK.Mvvm;

namespace Sylanex.Mobile.Standard.SDK.Services
{
    /// <summary>The services every page of the app uses.</summary>
    public interface ISylanexServices
    {
        IDatabaseService Database { get; }
        IGoogleAnalyticsService GoogleAnalytics { get; }
        IUserDialogs UserDialogs { get; }
        INavigator Navigator { get; }
        IAuthenticateService AuthenticateService { get; }
    }

    public class SylanexServices : ISylanexServices
    {
        /// <summary>
        /// Autofac fills every parameter, so all five must be registered or resolving
        /// ISylanexServices fails.
        /// </summary>
        public SylanexServices(IDatabaseService database, IGoogleAnalyticsService googleAnalytics, IUserDialogs userDialogs, INavigator navigator, IAuthenticateService authenticateService)
        {
            Database = database;
            GoogleAnalytics = googleAnalytics;
            UserDialogs = userDialogs;
            Navigator = navigator;
            AuthenticateService = authenticateService;
        }

        public IDatabaseService Database { get; }
        public IGoogleAnalyticsService GoogleAnalytics { get; }
        public IUserDialogs UserDialogs { get; }
        public INavigator Navigator { get; }
        public IAuthenticateService AuthenticateService { get; }
    }

    /// <summary>A platform's text messages (the Android head supplies it through DependencyService).</summary>
    public interface ISmsService
    {
        void SendSMS(string to, string body);
    }
}
