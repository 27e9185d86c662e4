/*
 * Backs the add-card screen: bound string properties hold the card number, expiry month, expiry
 * year and CVV, and assigning a number picks a brand logo file for CreditSource.
 * AddCreditCardCommand disables the button and runs validateUI, which checks for required fields,
 * then the card type, then that the expiry is not before the current month. It then parses month
 * and year to integers and sends the card to the resolved IStripeService. Success shows an alert,
 * broadcasts a message and returns to the root page, while failures show an alert, and the button
 * is re-enabled at the end of the command.
 */
using Acr.UserDialogs;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
    public class AddCardViewModel : ViewModelBase
    {
        /// <summary>
        /// Gives access to analytics, dialogs and navigation, and is assigned once in the
        /// constructor.
        /// </summary>
        readonly ISylanexServices sylanexServices;

        public ICommand AddCreditCardCommand { get; private set; }

        /// <summary>
        /// Holds the file name of the brand logo image, which is empty until a number matches a
        /// known card type.
        /// </summary>
        private string creditSource = "";
        public string CreditSource
        {
            get
            {
                return creditSource;
            }
            set
            {
                creditSource = value;
                OnPropertyChanged(nameof(CreditSource));
            }
        }

        private string cvv = "";
        public string Cvv
        {
            get
            {
                return cvv;
            }
            set
            {
                cvv = value;
                OnPropertyChanged(nameof(Cvv));
            }
        }

        private string expirationMonth = "";
        public string ExpirationMonth
        {
            get
            {
                return expirationMonth;
            }
            set
            {
                expirationMonth = value;
                OnPropertyChanged(nameof(ExpirationMonth));
            }
        }

        /// <summary>
        /// Cleared at the start of AddCreditCardCommand and set again at its end, so a bound button
        /// can be disabled while a save is in progress.
        /// </summary>
        private bool isButtonEnable = true;
        public bool IsButtonEnable
        {
            get
            {
                return isButtonEnable;
            }

            set
            {
                isButtonEnable = value; 
                OnPropertyChanged(nameof(IsButtonEnable));
            }
        }

        private string expirationYear = "";
        public string ExpirationYear
        {
            get
            {
                return expirationYear;
            }
            set
            {
                expirationYear = value;
                OnPropertyChanged(nameof(ExpirationYear));
            }
        }

        private string cardNumber = "";
        public string CardNumber
        {
            get
            {
                return cardNumber;
            }
            set
            {
                cardNumber = value;

                // Only a non-empty number updates the logo, so setting null or empty leaves
                // CreditSource at its previous value.
                if (!string.IsNullOrEmpty(value))
                {
                    // The brand is detected again on every assignment, so the logo follows the
                    // current number. Invalid and any unlisted brand clear the logo.
                    CreditCardType creditCardType = CardTypeInfo.GetCardType(value);
                    switch (creditCardType)
                    {
                        case CreditCardType.MasterCard:
                            CreditSource = "cardmastercard.png";
                            break;
                        case CreditCardType.VISA:
                            CreditSource = "cardvisa.png";
                            break;
                        case CreditCardType.AmericanExpress:
                            CreditSource = "american.png";
                            break;
                        case CreditCardType.DinersClub:
                            CreditSource = "diners.png";
                            break;
                        case CreditCardType.JCB:
                            CreditSource = "jcb.png";
                            break;
                        case CreditCardType.Discover:
                            CreditSource = "discover.png";
                            break;
                        case CreditCardType.Invalid:
                            CreditSource = "";
                            break;
                        default:
                            CreditSource = "";
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Reports the navigation to analytics at construction, so each new instance counts as one
        /// view of the screen.
        /// </summary>
        public AddCardViewModel(ISylanexServices sylanexServices)
        {
            this.sylanexServices = sylanexServices;
            sylanexServices.GoogleAnalytics.ReportNavigation(GAMobileViewEnum.AddCardView);


            this.AddCreditCardCommand = new Command(async () =>
            {
                IsButtonEnable = false;
                // These locals hide the string fields of the same names inside the lambda. The
                // command uses the parsed integers, while validateExpDate still reads the string
                // field.
                int expirationMonth;
                int expirationYear;
                // The parse runs before validation, but its results are consulted only after
                // validateUI has passed.
                var convertMonthCheck = int.TryParse(ExpirationMonth, out expirationMonth);
                var convertYearCheck = int.TryParse(ExpirationYear, out expirationYear);


                // validateUI shows its own alert on failure, so this branch only has to skip the
                // save, and the button is still re-enabled below.
                if (validateUI(sylanexServices.UserDialogs))
                {
                    sylanexServices.GoogleAnalytics.ReportEvent(GAMobileActionEnum.Select, $"A Registered user Hit the add card button");
                    if (convertMonthCheck && convertYearCheck)
                    {
                        sylanexServices.UserDialogs.ShowLoading("Loading...");

                        try
                        {
                            // The Stripe service is resolved from the static container at the
                            // moment of saving rather than injected. A null result is treated as a
                            // refusal, and a thrown exception is shown by its message and reported
                            // to analytics.
                            var addCreditCardResult = await CoreAutofacBootstrapper.Container.Resolve<IStripeService>().SaveCreditCard(CardNumber, expirationMonth, expirationYear, Cvv);
                            if (addCreditCardResult != null)
                            {
                                // The loading dialog is closed before the success alert is
                                // awaited, and the user must dismiss that alert before the
                                // broadcast and navigation run.
                                sylanexServices.UserDialogs.HideLoading();
                                await sylanexServices.UserDialogs.AlertAsync("Your card has been added to your account", "Card Saved", "OK");
                                try
                                {
                                    // Any exception thrown while sending is swallowed, so the
                                    // return to the root page below still happens.
                                    MessagingCenter.Send(App.instance, "inbound", PayloadEnum.General);
                                }
                                catch (Exception)
                                {

                                }
                                await sylanexServices.Navigator.PushToRootExternalAsync();
                            }
                            else
                            {
                                sylanexServices.UserDialogs.Alert("We cannot add your credit card", "CREDIT CARD", "OK");
                            }
                        }
                        catch (Exception ex)
                        {
                            sylanexServices.UserDialogs.Alert(ex.Message, "CREDIT CARD", "OK");
                            sylanexServices.GoogleAnalytics.ReportException("AddCreditCardCommand", ex);
                        }
                        // Runs after the success path, the null path and the catch, so the loading
                        // dialog is closed however the save ended.
                        sylanexServices.UserDialogs.HideLoading();
                    }
                    else
                    {
                        sylanexServices.UserDialogs.Alert("Please provide valid expiration month and expiration year", "Wrong expiration date", "OK");
                    }
                }
                IsButtonEnable = true;
            });
        }

        /// <summary>
        /// Both lifecycle overrides force a full garbage collection before the base class handling.
        /// </summary>
        public override void OnDisappearing()
        {
            GC.Collect();
            base.OnDisappearing();
        }

        public override void OnPopped()
        {
            GC.Collect();
            base.OnPopped();
        }


        /// <summary>
        /// Every validation message is shown through this helper with a single OK button.
        /// </summary>
        private void displayError(IUserDialogs dialogs, string errorMessage, string errorTitle)
        {
            dialogs.Alert(errorMessage, errorTitle, "OK");
        }

        /// <summary>
        /// Runs the three checks in order and stops at the first failure, so the user sees at most
        /// one alert. For example, an empty CVV stops before the card number is classified.
        /// </summary>
        public bool validateUI(IUserDialogs dialogs)
        {
            bool ret = true;

            // prove that the text values are there.
            ret = validateInputs(dialogs);

            // make sure credit card number is valid
            if (ret)
                ret = validateCreditCardNumber(dialogs);

            // verify credit card expiration date
            if (ret)
                ret = validateExpDate(dialogs);

            return ret;
        }

        /// <summary>
        /// Builds a date on the first of the month from the string fields and compares it with
        /// local time.
        /// </summary>
        private bool validateExpDate(IUserDialogs dialogs)
        {
            DateTime cardDate;

            try
            {
                // For example, month "3" and year "2030" build "3/01/2030", which
                // Convert.ToDateTime parses month first, whatever the phone's culture. Text that
                // cannot be parsed lands in the catch.
                cardDate = Convert.ToDateTime(expirationMonth + "/01/" + ExpirationYear, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                displayError(dialogs, "Please enter a valid expiration date", "Card Expiration Date");
                return false;
            }

            DateTime currentDate = DateTime.Now;

            // Only year and month are compared, so a card expiring in the current month is
            // accepted. If the current month is 6, month 5 of the same year is rejected, month 6
            // passes, and any earlier year is rejected whatever its month.
            if ((cardDate.Year == currentDate.Year && cardDate.Month < currentDate.Month) || cardDate.Year < currentDate.Year)
            {
                displayError(dialogs, "Please enter a valid expiration date", "Card Expiration Date");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same CardTypeInfo.GetCardType as the CardNumber setter. Only the Invalid result
        /// is rejected, so any other type passes.
        /// </summary>
        private bool validateCreditCardNumber(IUserDialogs dialogs)
        {
            // validate list of CC numbers
            CreditCardType ccType = CardTypeInfo.GetCardType(CardNumber);

            if (ccType == CreditCardType.Invalid)
            {
                displayError(dialogs, "Please enter a valid credit card number", "Credit Card Number");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fields are checked in a fixed order of month, year, CVV, then number, and only the first
        /// blank one is reported. Text that is only whitespace counts as blank.
        /// </summary>
        private bool validateInputs(IUserDialogs dialogs)
        {
            bool ret = true;

            if (String.IsNullOrWhiteSpace(ExpirationMonth))
            {
                displayError(dialogs, "Please provide the following: Expired Month", "Missing information");
                return false;
            }

            if (String.IsNullOrWhiteSpace(ExpirationYear))
            {
                displayError(dialogs, "Please provide the following: Expired Year", "Missing information");
                return false;
            }

            if (String.IsNullOrWhiteSpace(Cvv))
            {
                displayError(dialogs, "Please provide the following: CVV", "Missing information");
                return false;
            }

            if (String.IsNullOrWhiteSpace(CardNumber))
            {
                displayError(dialogs, "Please provide the following: Card Number", "Missing information");
                return false;
            }

            return ret;
        }
    }
}
