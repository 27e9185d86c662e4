/*
 * Code-behind for the Menus plugin page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class MyMenuCategoryView : ContentPage
    {
        public MyMenuCategoryView()
        {
            InitializeComponent();
        }
    }
}
