/*
 * Builds a "Did you know?" popup in code for the payment page and, on Android only, shows it once
 * if the customer has any credits. A background task reads a stored flag and fetches the credits.
 * It then shows the popup and the opacityGrid overlay on the main thread and stores "true" so
 * later visits skip the popup. The close button or a tap hides both again.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Sylanex.Mobile.Standard.Controls;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Studio.Client.Api;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
    public partial class PaymentView : ContentPage
    {
		/// <summary>
		/// This instance is replaced in the constructor. The handlers read the field, so they act
		/// on the replacement.
		/// </summary>
		Popup popup = new Popup();

		public PaymentView()
		{
			// information panel
			var closeButton = new Button
			{
				FontSize = 14,
				BackgroundColor = Color.FromHex("#2196F3"),
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 10, 0, 5),
				HeightRequest = 50,
				WidthRequest = 200,
				Text = "CLOSE",
			};

			var closeButtonPanel = new StackLayout
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Children =
				{
					new Label
					{
						FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
						TextColor = Color.Gray,
						VerticalOptions = LayoutOptions.Center,
						HorizontalOptions = LayoutOptions.Center,
						Text = "You have multiple credit types on your app. To navigate between your credits swipe right or left.",
					},
					closeButton
				}
			};

			var popupContent = new Grid
			{
				Children =
				{
					new Frame
					{
						BackgroundColor = Color.White,
						CornerRadius = 20,
						Content = closeButtonPanel,
					},
					new Label
					{
						FontSize = 32,
						TextColor = Color.Gray,
						VerticalOptions = LayoutOptions.Start,
						HorizontalOptions = LayoutOptions.Start,
						Margin = new Thickness(20,20,0,0),
						Text = "Did you know?",
					}
				}
			};

			popup = new Popup
			{
				XPositionRequest = .5,
				YPositionRequest = .3,
				ContentWidthRequest = .7,
				ContentHeightRequest = .4,
				Body = new ContentView
				{
					Padding = 10,
					BackgroundColor = Color.Transparent,
					Content = popupContent
				}
			};
            // On Android the popup is registered with this page through PopupPageInitializer
            // before the XAML is loaded.
            if (Device.RuntimePlatform == Device.Android)
            {
                var popupPageInitializer = new PopupPageInitializer(this);
                popupPageInitializer.Add(popup);
            }

            InitializeComponent();

            if (Device.RuntimePlatform == Device.Android)
            {
                // The database read and network call run off the constructor's thread, and UI
                // changes are sent back through BeginInvokeOnMainThread.
                Task.Run(async () =>
                {
                    var databaseService = CoreAutofacBootstrapper.Container.Resolve<IDatabaseService>();
					var storedValue = databaseService.Get(SDK.Models.Enums.AppProperty.IsPaymentViewDisplayed);
					// True when the stored value is not a parseable boolean, such as a missing
					// value, or parses as false. A stored "true" skips the popup.
					if (!bool.TryParse(storedValue, out bool value) || (bool.TryParse(storedValue, out value) && value == false))
					{
						var customerCreditService = CoreAutofacBootstrapper.Container.Resolve<ICustomerCreditService>();
						var customerCredits = await customerCreditService.GetAllCustomerCreditAsync();

						// With no credits nothing is shown and the flag stays unset, so the check
						// runs again on the next visit.
						if (customerCredits.Count != 0)
						{
							var deviceService = CoreAutofacBootstrapper.Container.Resolve<Sylanex.Mobile.Standard.SDK.Mvvm.IDeviceService>();
							deviceService.BeginInvokeOnMainThread(() => {
								popup.Show();
								opacityGrid.IsVisible = true;
							});
							// The flag is written right after the display is queued, before the
							// user has closed the popup.
							databaseService.Set(SDK.Models.Enums.AppProperty.IsPaymentViewDisplayed, "true");

							// The hide handlers are wired only in this branch, and from the
							// background task, so they exist only when the popup was shown.
							popup.Tapped += Popup_Tapped;
							closeButton.Clicked += CloseButton_Clicked;
						}
					}
                });
            }
		}

		void CloseButton_Clicked(object sender, EventArgs e)
		{
			popup.Hide();
			// opacityGrid comes from the XAML, and the overlay is hidden together with the popup.
			opacityGrid.IsVisible = false;
		}

		void Popup_Tapped(object sender, PopupTappedEventArgs e)
		{
			e.Popup.Hide();
			opacityGrid.IsVisible = false;
		}
    }
}
