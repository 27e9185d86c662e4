/*
 * Backs a refund-request screen for one transaction: the user picks a reason from the names of the
 * RefundType enum, optionally types extra text, and triggers RequestRefundCommand. The command
 * reads the stored email, checks that a reason is given when "Other" is chosen, and submits
 * through IRequestRefundService. On success it disables the button and relabels it. If the API
 * call raises ApiException, it offers to send the request as a text message through an ISmsService
 * resolved from the Autofac container. Any other failure shows a generic alert.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Xamarin.Forms;
using Studio.Client.Api;
using Studio.Entities;
using Studio.Client.Api.Exceptions;

namespace Sylanex.Mobile.Standard.ViewModels
{
    /// <summary>
    /// Transaction must be set before the command runs, because its Id is read when the request is
    /// submitted.
    /// </summary>
    public class RequestRefundViewModel : ViewModelBase
    {
        private readonly ISylanexServices sylanexServices;
        private readonly IRequestRefundService requestRefundService;

        private string requestRefundButtonText;
        private RefundType selectOption;
        private bool isOther;
        /// <summary>
        /// Starts true so the button is usable; it is set to false only after a successful
        /// submission, which blocks repeat requests.
        /// </summary>
        private bool isRequestButtonEnabled = true;
        public System.Windows.Input.ICommand RequestRefundCommand { get; private set; }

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
        public RequestRefundViewModel(ISylanexServices sylanexServices, IRequestRefundService requestRefundService)
        {
            this.sylanexServices = sylanexServices;
            this.requestRefundService = requestRefundService;
            sylanexServices.GoogleAnalytics.ReportNavigation(GAMobileViewEnum.RefundRequest);
            RequestRefundButtonText = "Request Refund";
            RequestRefundCommand = new Command(async () =>
            {
                // The loading dialog is hidden on every path, including when no email address is
                // stored.
                sylanexServices.UserDialogs.ShowLoading("Loading...");
                // When no email address is stored, the command stops silently after hiding the
                // loading dialog.
                var emailAddress = sylanexServices.Database.Get(AppProperty.Email);
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    var canContinue = true;
                    if(IsOther)
                    {
                        // This check applies only when the Other reason is selected. For every
                        // other reason, OtherReason is still passed through, even if it is null or
                        // stale.
                        if(string.IsNullOrWhiteSpace(OtherReason))
                        {
                            canContinue = false;
                            sylanexServices.UserDialogs.HideLoading();
                            await sylanexServices.UserDialogs.AlertAsync("Please provide additional information for the reason of this request.");
                        }
                    }
                    if(canContinue)
                    {
                        var userId = sylanexServices.Database.Get(AppProperty.UserId);
                        // A value of 0 means success, 1 means an ApiException, and 2 means any
                        // other exception. The dialogs run after the try block, based on this
                        // code, rather than inside the catch blocks.
                        var error = 0;
                        try
                        {
                            // The selected enum name is sent with underscores intact, not the
                            // spaced display text.
                            await requestRefundService.RequestRefund(Transaction.Id, selectOption.ToString(), OtherReason);
                            IsRequestButtonEnabled = false;
                            RequestRefundButtonText = "Your request has been submitted";
                            sylanexServices.UserDialogs.HideLoading();
                            await sylanexServices.UserDialogs.AlertAsync("Thank you for submitting your request. We may contact you at " + emailAddress + " for any additional information that may be required.");
                            App.instance.RefreshView();
                        }
                        catch (ApiException)
                        {
                            error = 1;
                        }
                        catch(Exception)
                        {
                            error = 2;
                        }

                        switch(error)
                        {
                            case 1:
                                sylanexServices.UserDialogs.HideLoading();
                                var sendSms = await sylanexServices.UserDialogs.ConfirmAsync("We are unable to contact the server to submit this request. Would you like to send a text message instead?", "Cannot reach the server", "Yes", "NO");
                                if (sendSms)
                                {
                                     var error2 = 0;
                                    try
                                    {
                                        Autofac.IContainer container = CoreAutofacBootstrapper.Container;
                                        // The message text takes its name, branch and user ID from
                                        // values in the local database. The reason is the raw enum
                                        // name followed by OtherReason.
                                        container.Resolve<ISmsService>().SendSMS("5550100199", "Hi this is " + sylanexServices.Database.Get(AppProperty.FirstName) + " " + sylanexServices.Database.Get(AppProperty.LastName) + " ID : " + userId + " at " + sylanexServices.Database.Get(AppProperty.BranchName) + ", i would like to request a refund because of " + selectOption.ToString() + " - " + OtherReason);
                                        await sylanexServices.UserDialogs.AlertAsync("Your request was sent");
                                    }
                                    catch(Exception)
                                    {
                                        error2 = 1;
                                    }
                                    if(error2 == 1)
                                    {
                                        await sylanexServices.UserDialogs.AlertAsync("The refund message could not be sent");
                                    }
                                }
                                break;
                            case 2: //General Error
                                sylanexServices.UserDialogs.HideLoading();
                                await sylanexServices.UserDialogs.AlertAsync("The refund message could not be sent. Please try again later");
                                break;
                        }
                    } 
                }                
                else
                {
                    sylanexServices.UserDialogs.HideLoading();
                }
            });
        }
        #region Properties
        public string RequestRefundButtonText
        {
            get
            {
                return requestRefundButtonText;
            }
            set
            {
                requestRefundButtonText = value;
                OnPropertyChanged("RequestRefundButtonText");
            }
        }
        /// <summary>
        /// This converts between display text and enum names by swapping spaces and underscores.
        /// For example, the display text "A B" maps to the member A_B and back.
        /// </summary>
        public string SelectOption
        {
            get
            {
                return selectOption.ToString().Replace("_", " ");
            }
            set
            {
                // A null or whitespace value is ignored, which keeps the previous selection. Until
                // a value is set, selectOption holds the enum's default value.
                if(!string.IsNullOrWhiteSpace(value))
                {
                    // Enum.Parse throws if the text does not match any member name after
                    // underscores are restored.
                    selectOption = (RefundType)Enum.Parse(typeof(RefundType), value.Replace(" ", "_"));
                    // Setting the selection also updates IsOther, so the view can show or hide the
                    // extra-reason input.
                    if(selectOption == RefundType.Other)
                    {
                        IsOther = true;
                    }
                    else
                    {
                        IsOther = false;
                    }                    
                }
            }
        }
        public bool IsOther
        {
            get
            {
                return isOther;
            }
            set
            {
                isOther = value;
                OnPropertyChanged("IsOther");
            }
        }
        /// <summary>
        /// Unlike the other bound properties, this one raises no change notification.
        /// </summary>
        public string OtherReason { get; set; }
        /// <summary>
        /// A new list is built on every read, with one display string per enum member, in
        /// declaration order.
        /// </summary>
        public List<string> Options
        {
            get
            {
                var list = new List<string>();
                foreach (var name in Enum.GetNames(typeof(RefundType)))
                {
                    list.Add(name.Replace("_", " "));
                }
                return list;
            }
        }

        public bool IsRequestButtonEnabled
        {
            get
            {
                return isRequestButtonEnabled;
            }
            set
            {
                isRequestButtonEnabled = value;
                OnPropertyChanged("IsRequestButtonEnabled");
            }
        }
        public Transaction Transaction { get; set; }
        #endregion

    }
}
