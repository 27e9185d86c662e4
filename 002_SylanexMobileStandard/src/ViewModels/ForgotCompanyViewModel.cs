using System.Windows.Input;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
    /// <summary>
    /// Reached from the sign-in page, which it replaced as the main page; it leads back there.
    /// </summary>
    public class ForgotCompanyViewModel : ViewModelBase
    {
        public ICommand BackToSignInCommand { get; private set; }

        public ForgotCompanyViewModel()
        {
            BackToSignInCommand = new Command(() =>
            {
                Application.Current.MainPage = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<SignInViewModel>();
            });
        }
    }
}
