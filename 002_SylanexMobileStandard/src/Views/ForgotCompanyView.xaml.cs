/*
 * Code-behind for the forgot-company page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class ForgotCompanyView : ContentPage
    {
        public ForgotCompanyView()
        {
            InitializeComponent();
        }
    }
}
