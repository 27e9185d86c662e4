using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Acr.UserDialogs;
using Autofac;
using Studio.Client.Api;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm.Attributes;
using Sylanex.Mobile.Standard.SDK.Services;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    /// <summary>
    /// Starts the app: builds the container (the SDK's services, the app's services, view models and
    /// views, the platform's services), puts the stored session back into the API client, then sets
    /// the app's main page: RootPage when the user is signed in, else LoginEvent.
    /// </summary>
    public class Bootstrapper : CoreAutofacBootstrapper
    {
        readonly Application app;
        readonly ViewFactory viewFactory = new ViewFactory();

        public Bootstrapper(Type firstPage, string dbPath, string gaKey, Application app, string appId, string appName, string appVersion)
        {
            FirstPage = firstPage;
            DbPath = dbPath;
            GaKey = gaKey;
            this.app = app;
            AppId = appId;
            AppName = appName;
            AppVersion = appVersion;
        }

        public Type FirstPage { get; }
        public string DbPath { get; }
        public string GaKey { get; }
        public string AppId { get; }
        public string AppName { get; }
        public string AppVersion { get; }

        /// <summary>The app's view models that carry [PluginIdentifier] (the menu's pages); set by Run.</summary>
        public IList<TypeInfo> Views { get; private set; } = new List<TypeInfo>();

        /// <summary>The signed-in start page, from the services and the plugin view models.</summary>
        public event Func<ISylanexServices, IList<TypeInfo>, Page> RootPage;

        /// <summary>The signed-out start page.</summary>
        public event Func<ISylanexServices, Page> LoginEvent;

        /// <summary>The app's services: concrete type -> the interface it is resolved as.</summary>
        public event Func<Dictionary<Type, Type>> Services;

        public override void Run()
        {
            base.Run();

            var services = Container.Resolve<ISylanexServices>();
            BaseService.AccessToken = services.Database.Get(AppProperty.AccessToken);
            BaseService.RefreshToken = services.Database.Get(AppProperty.RefreshToken);
            var company = services.Database.Get(AppProperty.CompanyName);
            if (!string.IsNullOrWhiteSpace(company))
                BaseService.SubdomainName = company;

            Page page = services.Database.IsAuthenticated ? RootPage?.Invoke(services, Views) : LoginEvent?.Invoke(services);
            if (page != null)
                app.MainPage = page;
        }

        protected override void ConfigureContainer(ContainerBuilder builder)
        {
            // The SDK's services.
            builder.RegisterInstance(viewFactory).As<IViewFactory>();
            builder.RegisterType<FormsDeviceService>().As<IDeviceService>().SingleInstance();
            builder.RegisterType<Navigator>().As<INavigator>().SingleInstance();
            builder.RegisterInstance(new GoogleAnalyticsService(GaKey, AppId, AppName, AppVersion)).As<IGoogleAnalyticsService>();
            builder.Register(c => UserDialogs.Instance).As<IUserDialogs>();
            builder.RegisterType<AuthenticateService>().As<IAuthenticateService>();
            builder.RegisterType<SylanexServices>().As<ISylanexServices>();

            // The app's services.
            foreach (Func<Dictionary<Type, Type>> handler in Services?.GetInvocationList() ?? new Delegate[0])
            {
                foreach (var pair in handler())
                    builder.RegisterType(pair.Key).As(pair.Value);
            }

            // The app's store, view models and views.
            var types = app.GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract).ToList();
            var database = types.FirstOrDefault(t => typeof(IDatabaseService).IsAssignableFrom(t));
            if (database != null)
                builder.RegisterType(database).As<IDatabaseService>();

            var viewModels = types.Where(t => t.Name.EndsWith("ViewModel") && typeof(ViewModelBase).IsAssignableFrom(t)).ToList();
            foreach (var viewModel in viewModels)
            {
                builder.RegisterType(viewModel);
                var viewName = viewModel.Name.Substring(0, viewModel.Name.Length - "Model".Length);
                var view = types.FirstOrDefault(t => t.Name == viewName && (t.Namespace ?? "").EndsWith("Views") && typeof(Page).IsAssignableFrom(t));
                if (view != null)
                {
                    builder.RegisterType(view);
                    viewFactory.Register(viewModel, view);
                }
            }
            Views = viewModels.Where(t => t.GetCustomAttribute<PluginIdentifierAttribute>() != null).Select(t => t.GetTypeInfo()).ToList();

            // The platform's services, looked up when first used.
            builder.Register(c => DependencyService.Get<ISmsService>() ?? throw new InvalidOperationException("No ISmsService on this platform.")).As<ISmsService>();
        }
    }
}
