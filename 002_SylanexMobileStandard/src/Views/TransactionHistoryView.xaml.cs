/*
 * Code-behind for the transaction history page; InitializeComponent loads its XAML layout.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class TransactionHistoryView : ContentPage
    {
        public TransactionHistoryView()
        {
            InitializeComponent();
        }
    }
}
