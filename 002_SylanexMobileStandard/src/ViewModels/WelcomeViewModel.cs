using System.Windows.Input;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
    /// <summary>
    /// The signed-out start: it leads to sign-in or to account creation, each replacing the main
    /// page as the sign-in and sign-up pages do between themselves.
    /// </summary>
    public class WelcomeViewModel : ViewModelBase
    {
        public ICommand SignInCommand { get; private set; }
        public ICommand CreateAnAccountCommand { get; private set; }

        public WelcomeViewModel()
        {
            SignInCommand = new Command(() =>
            {
                Application.Current.MainPage = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<SignInViewModel>();
            });
            CreateAnAccountCommand = new Command(() =>
            {
                Application.Current.MainPage = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<SignUpViewModel>();
            });
        }
    }
}
