/*
 * Backs the transaction detail page. It holds the chosen transaction, and its refund command opens
 * the refund page and hands that transaction to it.
 */
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Studio.Entities;
using System.Windows.Input;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
    public class TransactionHistoryDetailViewModel : ViewModelBase
    {
        public ICommand RequestRefundCommand { get; private set; }

        public TransactionHistoryDetailViewModel(INavigator navigator)
        {
            // The refund page asks for a refund of this page's transaction.
            RequestRefundCommand = new Command(async () =>
            {
                var refund = await navigator.PushToExternalAsync<RequestRefundViewModel>();
                // The transaction is assigned only once the awaited push returns the refund page
                // model. If Transaction is still null at that point, the refund page receives
                // null.
                refund.Transaction = Transaction;
            });
        }

        private Transaction transaction;
        public Transaction Transaction
        {
            get { return transaction; }
            set { transaction = value; OnPropertyChanged(nameof(Transaction)); }
        }
    }
}
