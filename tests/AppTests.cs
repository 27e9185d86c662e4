using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Autofac;
using Studio.Client.Api;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.Services;
using Sylanex.Mobile.Standard.ViewModels;
using Sylanex.Mobile.Standard.Views;
using Xamarin.Forms;
using Xunit;

namespace Studio.Tests
{
    public class AppTests
    {
        /// <summary>
        /// A new data folder with the tables the Android head's DatabaseSetup.Init() creates before
        /// App, and the client pointed at a closed port on 127.0.0.1 (no server answers).
        /// </summary>
        static string NewDataFolder()
        {
            var folder = Directory.CreateTempSubdirectory("app").FullName;
            App.DbPath = folder;
            var properties = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            properties.CreateTable();
            properties.Close();
            var pages = new DataAccessHelpers<Pages>(DatabaseOption.Sylanex);
            pages.CreateTable();
            pages.Close();

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            BaseService.ApiAddress = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            return folder;
        }

        static App Start(string folder)
        {
            Forms.Init(new Android.Content.Context(), null);
            return new App(folder, typeof(PaymentViewModel), "UA-TEST", "BririVex App", "id", "2.0");
        }

        static IDatabaseService Store => CoreAutofacBootstrapper.Container.Resolve<ISylanexServices>().Database;

        static void Tap(Page page, string button)
        {
            ((IButtonController)page.FindByName<Button>(button)).SendClicked();
        }

        static IEnumerable<string> Texts(Element element)
        {
            if (element is Label label)
                yield return label.Text;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var text in Texts(child))
                    yield return text;
        }

        [Fact]
        public void FreshStartShowsWelcomeThatLeadsToSignInAndSignUp()
        {
            var folder = NewDataFolder();
            var app = Start(folder);
            Assert.IsType<WelcomeView>(app.MainPage);
            Tap(app.MainPage, "SignInButton");
            Assert.IsType<SignInViewModel>(Assert.IsType<SignInView>(app.MainPage).BindingContext);

            app = Start(folder);
            Tap(app.MainPage, "CreateAnAccountButton");
            Assert.IsType<SignUpViewModel>(Assert.IsType<SignUpView>(app.MainPage).BindingContext);
        }

        [Fact]
        public void LocalStoreKeepsValuesAcrossStartsAndABlankTokenIsSignedOut()
        {
            var folder = NewDataFolder();
            Start(folder);
            Store.Set(AppProperty.Email, "ana@example.com");
            Store.Set(AppProperty.AccessToken, " ");

            var app = Start(folder);
            Assert.Equal("ana@example.com", Store.Get(AppProperty.EmailAddress));
            Assert.Equal("", Store.Get(AppProperty.LastAppCellId));
            Assert.False(Store.IsAuthenticated);
            Assert.IsType<WelcomeView>(app.MainPage);
        }

        [Fact]
        public void ASignedInStartAndASignInAfterASignedOutStartShowTheMenuWithTheStoredUserAndItsItems()
        {
            var folder = NewDataFolder();
            var store = new DatabaseService();
            store.Set(AppProperty.CompanyName, "bririvex");
            store.Set(AppProperty.AccessToken, "token-1");
            store.Set(AppProperty.FirstName, "ana");
            store.Set(AppProperty.Email, "ana@example.com");
            AssertMenu(Start(folder).MainPage);

            store.Set(AppProperty.AccessToken, "");
            var app = Start(folder);
            Assert.IsType<WelcomeView>(app.MainPage);
            store.Set(AppProperty.AccessToken, "token-2");
            app.RefreshView();
            // The menu follows the profile refresh, which fails at once here (no server).
            for (int i = 0; i < 100 && !(app.MainPage is RootPage); i++)
                System.Threading.Thread.Sleep(50);
            AssertMenu(app.MainPage);
        }

        static void AssertMenu(Page page)
        {
            var root = Assert.IsType<RootPage>(page);
            var menu = Assert.IsType<MenuPage>(root.Master);
            var texts = Texts(menu).ToList();
            Assert.Contains("Welcome Ana", texts);
            Assert.Contains("ana@example.com", texts);
            var items = ((IEnumerable<Sylanex.Mobile.Standard.Layouts.MasterDetail.MenuItem>)menu.Menu.ItemsSource).Select(i => i.PluginType).ToList();
            var pages = new[] { PluginType.Payment, PluginType.TransactionHistory, PluginType.UserFoodPreferences, PluginType.Menus, PluginType.SettingsFoodPreferences, PluginType.ReportAProblem, PluginType.SignIn };
            Assert.Equal(pages.OrderBy(t => t), items.Take(items.Count - 1).OrderBy(t => t));
            Assert.Equal(PluginType.SignOut, items.Last());
            Assert.IsType<PaymentView>(((Xamarin.Forms.NavigationPage)root.Detail).CurrentPage);
        }
    }
}
