/*
 * Code-behind for the report-a-problem page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class ReportAProblemView : ContentPage
    {
        public ReportAProblemView()
        {
            InitializeComponent();
        }
    }
}
