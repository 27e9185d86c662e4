/*
 * Code-behind for the transaction detail page; InitializeComponent loads its XAML layout.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class TransactionHistoryDetailView : ContentPage
    {
        public TransactionHistoryDetailView()
        {
            InitializeComponent();
        }
    }
}
