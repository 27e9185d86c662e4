/*
 * Code-behind for the refund request page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class RequestRefundView : ContentPage
    {
        public RequestRefundView()
        {
            InitializeComponent();
        }
    }
}
