/*
 * Backs the account creation screen: bound properties hold the form input, error flags and layout
 * sizes, and commands handle navigation and sign-up. The create command checks network access,
 * then the password pair, the names, the email and the password length in that order, and reports
 * the first failure through ErrorMessage and the flags. Valid input is sent to the sign-up
 * service. On success it logs in with the same credentials, stores the returned tokens and user
 * data in the database and on BaseService, and refreshes the app view. Layout values are shrunk
 * once, in the constructor, for short screens.
 */
using System;
using System.Windows.Input;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Plugin.XamJam.Screen;
using Studio.Client.Api;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.ViewModels
{
	/// <summary>
	/// Each setter raises OnPropertyChanged with a literal name, so a renamed property stops
	/// updating its bindings unless its string is changed too.
	/// </summary>
	public class SignUpViewModel : ViewModelBase
	{
		private readonly ISylanexServices sylanexServices;

		private string errorMessage = "";

		private string firstName = "";
		/// <summary>
		/// Assigning these public fields directly, rather than through LastName and Email, raises
		/// no change notification.
		/// </summary>
		public string lastName = "";
		public string email = "";
		private string password = "";
		private string passwordConfirm = "";
		private bool signupFormError;

		/// <summary>
		/// Set true when a password shorter than 6 characters is submitted; the create command
		/// clears it, along with SignupFormError, once every check passes.
		/// </summary>
		private bool passwordLenght;
		public ICommand SignInCommand { get; private set; }
		public ICommand CreateAnAccountCommand { get; private set; }
		public ICommand BackToSignInCommand { get; private set; }

		public ICommand DisplayPolicyCommand { get; private set; }
		public ICommand DisplayTermCommand { get; private set; }

		public string ErrorMessage
		{
			get { return errorMessage; }
			set
			{
				errorMessage = value;
				OnPropertyChanged("ErrorMessage");
			}
		}
		/// <summary>
		/// Forces a garbage collection before the base handling; OnPopped does the same.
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
		public string FirstName
		{
			get { return firstName; }
			set
			{
				firstName = value;
				OnPropertyChanged("FirstName");
			}
		}
		public string LastName
		{
			get { return lastName; }
			set
			{
				lastName = value;
				OnPropertyChanged("LastName");
			}
		}
		public string Email
		{
			get { return email; }
			set
			{
				email = value;
				OnPropertyChanged("Email");
			}
		}
		public string Password
		{
			get { return password; }
			set
			{
				password = value;
				OnPropertyChanged("Password");
			}
		}
		public string PasswordConfirm
		{
			get { return passwordConfirm; }
			set
			{
				passwordConfirm = value;
				OnPropertyChanged("PasswordConfirm");
			}
		}
		public bool SignupFormError
		{
			get { return signupFormError; }
			set
			{
				signupFormError = value;
				OnPropertyChanged("SignupFormError");
			}
		}
		public bool PasswordLenght
		{
			get { return passwordLenght; }
			set
			{
				passwordLenght = value;
				OnPropertyChanged("PasswordLenght");
			}
		}

		/// <summary>
		/// These are the default layout values; the constructor replaces all four on short screens.
		/// </summary>
		double entrySize = 45;
		public double EntrySize { get => entrySize; set { entrySize = value; OnPropertyChanged(nameof(EntrySize)); } }

		double stackSpacing = 20;
		public double StackSpacing { get => stackSpacing; set { stackSpacing = value; OnPropertyChanged(nameof(StackSpacing)); } }

		Thickness buttonMargin = new Thickness(0, 40, 0, 0);
		public Thickness ButtonMargin { get => buttonMargin; set { buttonMargin = value; OnPropertyChanged(nameof(ButtonMargin)); } }

		Thickness stackMargin = new Thickness(20, 30, 20, 0);
		public Thickness StackMargin { get => stackMargin; set { stackMargin = value; OnPropertyChanged(nameof(StackMargin)); } }


		public SignUpViewModel(
			ISylanexServices sylanexServices
			)
		{
			this.sylanexServices = sylanexServices;

			sylanexServices.GoogleAnalytics.ReportNavigation(GAMobileViewEnum.SignUp);

			// Screens under 580 units tall get tighter values. For example, a height of 560 gives
			// EntrySize 40 and StackSpacing 14 instead of 45 and 20.
			if(CrossScreen.Current.Size.Height < 580)
            {
				EntrySize = 40;
				ButtonMargin = new Thickness(0, 10, 0, 0);
				StackMargin = new Thickness(20, 10, 20, 0); 
				StackSpacing = 14;
			}

			SignInCommand = new Command(async () => await sylanexServices.Navigator.PushAsync<SignInViewModel>());

			// Replaces MainPage with a freshly resolved sign-in page instead of pushing one, so
			// the sign-up page is not left underneath.
			BackToSignInCommand = new Command(() =>
			{
				var page = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>()
					.Resolve<SignInViewModel>();
				Application.Current.MainPage = page;
			});


			CreateAnAccountCommand = new Command(async () => {

				// When offline, only an alert is shown, and no field is checked.
				if (Connectivity.NetworkAccess == NetworkAccess.Internet)
				{
					// A missing password, or an empty pair that matches, is refused by the
					// IsNullOrEmpty check.
					if (string.Equals(Password, PasswordConfirm) && !string.IsNullOrEmpty(Password))
					{
						if(!string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName))
						{
							if (!string.IsNullOrEmpty(Email))
							{
								// Length is checked last. A 5-character password therefore sets
								// only PasswordLenght, after the match, name and email checks
								// pass, and leaves ErrorMessage and SignupFormError unchanged.
								if (Password.Length < 6)
								{
									// Flag changes are posted to the main thread and take effect
									// after this code continues, not at once.
									Device.BeginInvokeOnMainThread(() =>
									{
										PasswordLenght = true;
									});

								}
								else
								{
									Device.BeginInvokeOnMainThread(()=> {
										PasswordLenght = false;
										SignupFormError = false;
									});

									// The loading indicator is hidden before any alert below is
									// shown.
									sylanexServices.UserDialogs.ShowLoading("Processing ...");
									try
									{
										// The account is made at the company sign-in uses; a fresh install has none set yet.
										BaseService.SubdomainName = "Bririvex";
										var state = await CoreAutofacBootstrapper.Container.Resolve<ISignUpService>()
											 .SignupAsync(FirstName, LastName, Email, Password);

										// Zero means the service did not create the account; any
										// other value counts as success.
										if (state != 0)
										{

											sylanexServices.UserDialogs.HideLoading();
											await sylanexServices.UserDialogs.AlertAsync("Thank you " + FirstName + " for joining.", "Account Created", "Ok");
											sylanexServices.UserDialogs.ShowLoading("loading ...");

											// Logs in right away with the credentials just
											// registered and the same company name that was set
											// before sign-up.
											var response = await sylanexServices.AuthenticateService.Login("Bririvex", Email, Password);
											if (response != null)
											{
												// Login counts as refused only when both tokens are
												// blank; a response with either token present is
												// accepted.
												if (string.IsNullOrWhiteSpace(response.access_token) && string.IsNullOrWhiteSpace(response.refresh_token))
												{
													sylanexServices.UserDialogs.HideLoading();
													await sylanexServices.UserDialogs.AlertAsync("Access is denied due to invalid credentials", "Invalid Credentials", "OK");
												}
												else
												{
													// Stores the identity and tokens, and the company
													// name read back from BaseService.SubdomainName.
													// Then it copies the tokens onto BaseService for
													// later calls.
													sylanexServices.Database.Set(AppProperty.UserId, response.UserId);
													sylanexServices.Database.Set(AppProperty.Email, response.userName);
													sylanexServices.Database.Set(AppProperty.AccessToken, response.access_token);
													sylanexServices.Database.Set(AppProperty.RefreshToken, response.refresh_token);
													sylanexServices.Database.Set(AppProperty.CompanyName, BaseService.SubdomainName);

													BaseService.AccessToken = response.access_token;
													BaseService.RefreshToken = response.refresh_token;

													// Wrapped on its own, so a failure storing the first
													// name does not skip RefreshView or hiding the
													// indicator.
													try
													{
														sylanexServices.Database.Set(AppProperty.FirstName, response.FirstName);
													}
													catch (Exception)
													{
													}
													App.instance.RefreshView();

													sylanexServices.UserDialogs.HideLoading();
												}
											}
											else
											{
												sylanexServices.UserDialogs.HideLoading();
												await sylanexServices.UserDialogs.AlertAsync("We had an issue contacting our server, please try again later.", "Unable to connect", "OK");
											}
										}
										else
										{

											sylanexServices.UserDialogs.HideLoading();
											await sylanexServices.UserDialogs.AlertAsync("Something happened while creating your account", "Could not create your account", "Ok");
										}

										// Runs after either branch, so the indicator is hidden
										// again even when a branch has already hidden it.
										sylanexServices.UserDialogs.HideLoading();
									}
									catch (Exception ex)
									{

										// Every exception is reported before the message is
										// chosen.
										sylanexServices.GoogleAnalytics.ReportException("SignUpCommand", ex);
										// A duplicate account is recognised by the exception type
										// or by "409" or "Conflict" appearing in the message text;
										// anything else gets the generic failure alert.
										if(ex is Studio.Core.Exceptions.UserAlreadyExistException || ex.Message.Contains("409") || ex.Message.Contains("Conflict"))
										{
											sylanexServices.UserDialogs.HideLoading();
											await sylanexServices.UserDialogs.AlertAsync("This email is already taken.", "Email already taken", "Ok");
										}
										else
                                        {
											sylanexServices.UserDialogs.HideLoading();
											await sylanexServices.UserDialogs.AlertAsync("Something happened while creating your account", "Could not create your account", "Ok");
										}
										
									}
								}

							}
							else
							{
								// ErrorMessage is set at once, while the flag that shows it is
								// posted to the main thread.
								ErrorMessage = "Email is required.";
								Device.BeginInvokeOnMainThread(() =>
								{
									SignupFormError = true;
								});
							}

						}
						else
						{
							ErrorMessage = "First Name & Last Name are required.";
							Device.BeginInvokeOnMainThread(() =>
							{
								SignupFormError = true;
							});
						}



					}
					else
					{
						// This branch is reached by an empty or null Password, or by a pair that
						// differs. For example, "abc" and "abd" give "Passwords do not match".
						ErrorMessage = string.IsNullOrEmpty(Password) ? "Password is required." : "Passwords do not match";
						Device.BeginInvokeOnMainThread(() =>
						{
							SignupFormError = true;
						});
					}
				}
				else
				{
					await sylanexServices.UserDialogs.AlertAsync("Unable to connect to server, Please check your internet connection.");
				}
				});
			// Both document commands hand a fixed address to the platform to open outside the app.
			DisplayPolicyCommand = new Command(() =>
			{
				Device.OpenUri(new Uri("http://company.example/privacypolicy.html"));
			});
			DisplayTermCommand = new Command(() =>
			{
				Device.OpenUri(new Uri("http://company.example/termsofservice.html"));
			});
		}
	}
}
