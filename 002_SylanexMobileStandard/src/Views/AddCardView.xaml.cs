/*
 * Code-behind for the card entry page. It routes the four input fields through one handler that
 * keeps each field within its MaxLength.
 */
using Sylanex.Mobile.Standard.SDK.Controls;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class AddCardView : ContentPage
    {
        public AddCardView()
        {
            InitializeComponent();

            CardNumber.TextChanged += OnTextChanged;
            CvvEntry.TextChanged += OnTextChanged;
            MmEntry.TextChanged += OnTextChanged;
            YyEntry.TextChanged += OnTextChanged;
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            LineEntry entry = sender as LineEntry;
            string text = entry.Text;
            // Only the last character is dropped, for example MaxLength 3 turns "1234" into "123".
            // Setting Text raises TextChanged again, so a longer paste is trimmed one character
            // per pass until it fits.
            if (text.Length > entry.MaxLength)
            {
                text = text.Remove(text.Length - 1);
                entry.Text = text;
            }
        }
    }
}
