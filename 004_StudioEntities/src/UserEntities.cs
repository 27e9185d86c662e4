using Studio.Core;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    /// <summary>
    /// Longitude and Latitude are nullable, so an address may have no coordinates.
    /// </summary>
    public interface IAddress
    {
        string StreetAddress { get; set; }
        string City { get; set; }
        string State { get; set; }       
        string PostalCode { get; set; }        
        string Country { get; set; }
        float? Longitude { get; set; }
        float? Latitude { get; set; }
        string PhoneNumber { get; set; }
    }

    public enum PushNotificationType
    {
        Text = 0,
        FoodRating = 1,

        Credit = 2,

        //Openning a kiosk to a certain restockable product page
        Restock = 3,

        //Cloud Message opens in an in app browser on the client
        Browser = 4,

        TransactionRefund = 5,

        CompanyCreditReload = 6,

        // The names the Android head switches on; each means the member it equals.
        BasicText = Text,
        RateProduct = FoodRating,
        RateItemFromTransaction = FoodRating,
        RefillMobileService = Restock,
        BrowserUrl = Browser,
        TransactionRefunded = TransactionRefund,
        CreditReload = CompanyCreditReload,
        ReloadCreditAmount = CompanyCreditReload,

        DepositNotification = 7,
        DisplayInInbox = 8
    }

    /// <summary>
    /// Ranking is 0, so an unset value reads as Ranking.
    /// </summary>
    public enum ChallengeType
    {
        Ranking= 0,

        Threshold=1
    }

    public enum POCType
    {
        Technical = 0,

        Financial=1,

        Marketing = 2
    }

    /// <summary>
    /// Values start at 1, so the default value 0 matches no named source.
    /// </summary>
    public enum UserRequestType
    {
        Web = 1,
        Mobile = 2,        
        Kiosk = 3
    }

}
