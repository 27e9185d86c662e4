/*
 * Keys for stored settings, and the kinds of value a setting holds. SettingKey numbers are
 * explicit and have gaps: 17, 18 and 26 are not used, so a stored number keeps its meaning only
 * while existing values stay fixed.
 */
namespace Studio.Entities
{
    public enum SettingKey
    {
        MobileCCAddReward = 1,
        Facebook = 2,
        Twitter = 3,
        Vantiv = 4,
        Heartland = 5,
        Stripe = 6,
        GoogleCloudMessages_ServerKey = 7,
        GoogleCloudMessages_SenderId = 8,
        RetailKioskWNSSecret = 9,
        RetailKioskWNSSSID = 10,
        OnTapKioskWNSSecret = 11,
        OnTapKioskWNSSSID = 12,
        MakeCreditNegativeOnStoredValueRefund = 13,

        //Restart hung kiosks every x minutes
        KioskHeartbeatInterval = 14,
        RestartHungKiosks = 15,

        /// <summary>
        /// Numbering skips 17 and 18 here, so the next key after this is 19.
        /// </summary>
        UserCreditBonusPercentage = 16,

        GlobalMercuryMerchantId = 19,
        GlobalMercuryPassword = 20,

        PushNotificationRestockMessage = 21,
        PushNotificationRestockTitle = 22,

        Twilio_RatePlan = 23,

        PushNotificationCompanyReloadCreditMessage = 24,
        PushNotificationCompanyReloadCreditTitle = 25,
        MaskName = 27,
    }

    /// <summary>
    /// Value kinds for a setting, numbered from one, so zero names no member.
    /// </summary>
    public enum SettingType
    {
        Money = 1,
        Whole_Number = 2,
        Text = 3,
        Boolean = 4,
        Percentage = 5,
    }
}
