/*
 * Code-behind for the food preferences page; InitializeComponent loads its XAML layout.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class UserFoodPreferencesView : ContentPage
    {
        public UserFoodPreferencesView()
        {
            InitializeComponent();
        }
    }
}
