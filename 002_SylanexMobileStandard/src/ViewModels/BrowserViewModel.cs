using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Standard.ViewModels
{
    public class BrowserViewModel : ViewModelBase
    {
        readonly ISylanexServices sylanexServices;

        private string urlId = "";
        public BrowserViewModel(ISylanexServices sylanexServices)
        {
            this.sylanexServices = sylanexServices;
            sylanexServices.GoogleAnalytics.ReportNavigation(GAMobileViewEnum.BrowserView);
        }

        /// <summary>
        /// Url is need for display message, you can also use this to make entry box editable or allowing user to override the url
        /// </summary>
        public string UrlId
        {
            get
            {
                return urlId;
            }
            set
            {
                if (!value.Contains("http://") && !value.Contains("https://"))
                {
                    urlId = "http://" + value;
                }
                else
                {
                    urlId = value;
                }
                OnPropertyChanged(nameof(UrlId));
            }
        }
    }
}
