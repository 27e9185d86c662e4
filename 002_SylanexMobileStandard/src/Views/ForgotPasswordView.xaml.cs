/*
 * Code-behind for the forgot-password page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class ForgotPasswordView : ContentPage
    {
        public ForgotPasswordView()
        {
            InitializeComponent();
        }
    }
}
