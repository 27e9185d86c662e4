using Sylanex.Mobile.Standard.SDK.Mvvm;
using Studio.Entities;

namespace Sylanex.Mobile.Standard.ViewModels
{
    public class TransactionHistoryDetailViewModel : ViewModelBase
    {
        private Transaction transaction;
        public Transaction Transaction
        {
            get { return transaction; }
            set { transaction = value; OnPropertyChanged(nameof(Transaction)); }
        }
    }
}
