/*
 * Shows the signed-in user's stored name, e-mail and phone number.
 */
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Standard.ViewModels
{
    /// <summary>
    /// The signed-in user's stored profile.
    /// </summary>
    public class UserProfileViewModel : ViewModelBase
    {
        public string FirstName { get; }
        public string LastName { get; }
        public string Email { get; }
        public string PhoneNumber { get; }

        /// <summary>
        /// Each value is read from the local store once, here. The properties are get-only and
        /// raise no PropertyChanged, so a later change in the store appears only on a new instance.
        /// </summary>
        public UserProfileViewModel(ISylanexServices sylanexServices)
        {
            FirstName = sylanexServices.Database.Get(AppProperty.FirstName);
            LastName = sylanexServices.Database.Get(AppProperty.LastName);
            Email = sylanexServices.Database.Get(AppProperty.Email);
            PhoneNumber = sylanexServices.Database.Get(AppProperty.PhoneNumber);
        }
    }
}
