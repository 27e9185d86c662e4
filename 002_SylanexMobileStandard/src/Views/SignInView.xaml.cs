/*
 * Hooks the sign-in button's Clicked event in the constructor so that every press empties the
 * password entry field.
 */
using System;
using Sylanex.Mobile.Standard.SDK.Mvvm;

using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Views
{
	public partial class SignInView : ContentPage
	{
		public SignInView()
		{
			InitializeComponent();
            SignInButton.Clicked += SignInButton_Clicked;
        }

        private void SignInButton_Clicked(object sender, EventArgs e)
        {
            PasswordEntry.Text = "";
        }
    }
}
