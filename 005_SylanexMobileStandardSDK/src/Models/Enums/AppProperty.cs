namespace Sylanex.Mobile.Standard.SDK.Models.Enums
{
    /// <summary>Keys of the local store (DatabaseProperty.Id).</summary>
    public enum AppProperty
    {
        AccessToken = 1,
        RefreshToken = 2,
        UserId = 3,
        Email = 4,
        FirstName = 5,
        LastName = 6,
        PhoneNumber = 7,
        UserPhoto = 8,
        FcmToken = 9,
        LocationId = 10,
        UpgradeShownOn = 11,
        UpgradeVersion = 12,
        RecentMenuId = 13,
        DeviceId = 14,
        BranchName = 15,
        IsPaymentViewDisplayed = 16,
        AppVersion = 18,
        /// <summary>The company (API subdomain) the user signed in with.</summary>
        CompanyName = 19
    }
}
