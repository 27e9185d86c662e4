namespace Studio.Entities
{
    /// <summary>
    /// Numbers 7, 9 and 26 and higher are unused; claims are keyed by these numbers.
    /// </summary>
    public enum AppClaimType
    {
        bundleId =0,
        ProjectNumber =1,
        AuthToken =2,
        AndroidLink =3,
        IOSLink =4,
        HoursOfOperation =5,
        CloverPartner =6,

        //This is the location id from the rewards integration with level up
        LevelUpLocationId =8,

        Mercury_MercuryURL =10,
        Mercury_MerchantId =11,
        Mercury_Password = 12,

        //This is the login that goes to the live url for stripe
        Stripe = 13,
        SMTPServer = 14,

        //Inbox smtp email settings
        InboxSMTPEmail = 15,

        DisableStoreInbox = 16,
        WunderlistPartnerToken = 17,        
        WunderListInbox = 18,

        Slack =19,

        //If true will restock the credit at the location where the service
        //was purchased at
        Recurring_RenewCreditAtLocation = 20,

        ReleaseDate = 21,


        /// <summary>
        /// 22.	When Add Inventory Item To Locations
        ///     Entire Company
        ///     Entire Location
        ///     All Current Companies and Locations
        /// </summary>
        AddInventoryItemToAllLocationsWhenCreated = 22,

        /// <summary>
        /// The member names here repeat KioskDatabaseKey names with different numbers, 23 to 25
        /// instead of 27, 28 and 23.
        /// </summary>
        TimeoutBySeconds = 23,
        CancelButtonText = 24,

        EnableOfflineMode = 25


    }   
    
  

    /// <summary>
    /// None is 255, so the default value 0 is RequestFeature, not None; value 6 is unused.
    /// </summary>
    public enum MerchantId
    {
        None = 255,
        RequestFeature =0,
        LevelUp = 1,
        Clover = 2,
        Stripe = 3,
        Braintree = 4,
        Vantiv = 5,
        
        //Study updates the fee percentage with the price of the credit card swiped
        StoreCredit = 7

    }
   
}
