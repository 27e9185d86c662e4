/*
 * Plain view models for account information: a user's email and registration state, the external
 * logins linked to them, and the external providers offered for sign-in. None of them has
 * validation attributes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class UserInfoViewModel
    {
        public string Email { get; set; }

        public bool HasRegistered { get; set; }

        public string LoginProvider { get; set; }
    }

    public class UserLoginInfoViewModel
    {
        public string LoginProvider { get; set; }

        public string ProviderKey { get; set; }
    }

    public class ExternalLoginViewModel
    {
        public string Name { get; set; }
        
        public string Url { get; set; }
        
        public string State { get; set; }
    }

    /// <summary>
    /// Gathers the local provider, the email, the linked logins and the offered external providers
    /// into one object.
    /// </summary>
    public class ManageInfoViewModel
    {
        public string LocalLoginProvider { get; set; }

        public string Email { get; set; }
        
        public IEnumerable<UserLoginInfoViewModel> Logins { get; set; }

        public IEnumerable<ExternalLoginViewModel> ExternalLoginProviders { get; set; }
    }
}
