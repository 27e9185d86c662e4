namespace Sylanex.Mobile.Standard.SDK.Models.Enums
{
    /// <summary>
    /// Keys of the local store (DatabaseProperty.Id). Names that the app sets under one name and
    /// reads under another share one value, so they are one stored row.
    /// </summary>
    public enum AppProperty
    {
        AccessToken = 1,
        Token = AccessToken,
        AuthenticationToken = AccessToken,
        ApiKey = AccessToken,
        RefreshToken = 2,
        UserId = 3,
        Id = UserId,
        Email = 4,
        EmailAddress = Email,
        DisplayName = Email,
        FirstName = 5,
        Name = FirstName,
        LastName = 6,
        Surname = LastName,
        PhoneNumber = 7,
        MobileNumber = PhoneNumber,
        UserImage = 8,
        UserPhoto = UserImage,
        FcmToken = 9,
        InstanceId = FcmToken,
        LocationId = 10,
        LastAppCellId = LocationId,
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
