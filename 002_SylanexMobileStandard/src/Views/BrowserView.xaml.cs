/*
 * Code-behind for the browser page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class BrowserView : ContentPage
    {
        public BrowserView()
        {
            InitializeComponent();
        }
    }
}
