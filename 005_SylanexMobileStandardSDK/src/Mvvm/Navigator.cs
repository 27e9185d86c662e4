using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    public interface INavigator
    {
        /// <summary>Pushes the view of TViewModel onto the page shown.</summary>
        Task PushAsync<TViewModel>() where TViewModel : ViewModelBase;

        /// <summary>Pushes the view of TViewModel onto the menu's detail.</summary>
        Task DetailPushAsync<TViewModel>() where TViewModel : ViewModelBase;

        /// <summary>Pushes from outside the UI flow (e.g. a notification), on the main thread; returns the view model.</summary>
        Task<TViewModel> PushToExternalAsync<TViewModel>() where TViewModel : ViewModelBase;

        /// <summary>Goes back to the first page of the page shown, on the main thread.</summary>
        Task PushToRootExternalAsync();

        /// <summary>The view model of the page shown, or null.</summary>
        ViewModelBase GetCurrentViewModel();
    }

    public class Navigator : INavigator
    {
        readonly IViewFactory viewFactory;
        readonly IDeviceService deviceService;

        public Navigator(IViewFactory viewFactory, IDeviceService deviceService)
        {
            this.viewFactory = viewFactory;
            this.deviceService = deviceService;
        }

        /// <summary>
        /// The NavigationPage shown: the menu's detail, or the main page; a page not in one is put
        /// in a new NavigationPage in its place.
        /// </summary>
        static Xamarin.Forms.NavigationPage CurrentNavigationPage()
        {
            var app = Application.Current;
            if (app.MainPage is MasterDetailPage masterDetail)
            {
                if (!(masterDetail.Detail is Xamarin.Forms.NavigationPage detailNavigation))
                    masterDetail.Detail = detailNavigation = new NavigationPage(masterDetail.Detail);
                return detailNavigation;
            }
            if (!(app.MainPage is Xamarin.Forms.NavigationPage navigation))
                app.MainPage = navigation = new NavigationPage(app.MainPage);
            return navigation;
        }

        public Task PushAsync<TViewModel>() where TViewModel : ViewModelBase
        {
            return CurrentNavigationPage().PushAsync(viewFactory.Resolve<TViewModel>());
        }

        public Task DetailPushAsync<TViewModel>() where TViewModel : ViewModelBase
        {
            return PushAsync<TViewModel>();
        }

        public Task<TViewModel> PushToExternalAsync<TViewModel>() where TViewModel : ViewModelBase
        {
            return OnMainThread(async () =>
            {
                var page = viewFactory.Resolve<TViewModel>();
                await CurrentNavigationPage().PushAsync(page);
                return (TViewModel)page.BindingContext;
            });
        }

        public Task PushToRootExternalAsync()
        {
            return OnMainThread(async () =>
            {
                await CurrentNavigationPage().PopToRootAsync();
                return true;
            });
        }

        public ViewModelBase GetCurrentViewModel()
        {
            Page page = Application.Current?.MainPage;
            if (page is MasterDetailPage masterDetail)
                page = masterDetail.Detail;
            if (page is Xamarin.Forms.NavigationPage navigation)
                page = navigation.CurrentPage;
            return page?.BindingContext as ViewModelBase;
        }

        Task<T> OnMainThread<T>(Func<Task<T>> work)
        {
            var done = new TaskCompletionSource<T>();
            deviceService.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    done.SetResult(await work());
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }
    }
}
