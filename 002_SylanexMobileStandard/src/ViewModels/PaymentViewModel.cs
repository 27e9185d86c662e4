using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Mvvm.Attributes;
using System.Windows.Input;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
    /// <summary>
    /// The payment page: the barcode the customer shows and the total it stands for.
    /// </summary>
    [PluginIdentifier(PluginType.Payment)]
    public class PaymentViewModel : ViewModelBase
    {
        public ICommand AddCardCommand { get; private set; }

        public PaymentViewModel(INavigator navigator)
        {
            // The add-card page goes back to this one once its card is saved.
            AddCardCommand = new Command(async () => await navigator.PushToExternalAsync<AddCardViewModel>());
        }

        private string barcode = "";
        public string Barcode
        {
            get { return barcode; }
            set { barcode = value; OnPropertyChanged(nameof(Barcode)); }
        }

        private string total = "";
        public string Total
        {
            get { return total; }
            set { total = value; OnPropertyChanged(nameof(Total)); }
        }

        /// <summary>
        /// Clears the shown barcode and total, e.g. after the credit was reloaded.
        /// </summary>
        public void ResetBarcodeAndTotal()
        {
            Barcode = "";
            Total = "";
        }
    }
}
