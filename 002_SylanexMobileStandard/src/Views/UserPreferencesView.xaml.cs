/*
 * Code-behind for the user preferences page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class UserPreferencesView : ContentPage
    {
        public UserPreferencesView()
        {
            InitializeComponent();
        }
    }
}
