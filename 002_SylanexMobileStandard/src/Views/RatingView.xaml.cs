/*
 * Code-behind for the rating page; InitializeComponent loads its XAML layout.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class RatingView : ContentPage
    {
        public RatingView()
        {
            InitializeComponent();
        }
    }
}
