/*
 * Keys for values kept for a kiosk, plus the two layouts a kiosk can show. Key numbers are
 * explicit and have gaps at 2 to 4, 8, 10 to 12 and 17 to 22, so a new key needs a number no
 * member uses, not just the one after its neighbour. Renumbering a key would change which stored
 * value it names.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities.Kiosk
{
    public enum KioskDatabaseKey
    {
        LocationName = 0,
        CompanyName = 1,
        PartnerId = 5,
        Access_Token = 6,
        Refresh_Token = 7,
        LocationId = 9,
        CompanyId = 13,
        BackgroundImageMimeType = 14,
        SalesTax = 15,
        TerminalId = 16,

        /// <summary>
        /// Numbering resumes at 23 after the gap above, and from here to 56 the values run without
        /// gaps.
        /// </summary>
        EnableOfflineMode = 23,

        RelayType = 24,
        EnableSylanexStoreCredit = 25,

        CartViewLayout = 26,
        TimeoutBySeconds = 27,
        CancelButtonText = 28,
        IntroScreenCameraEnabled = 29,

        IsDemoModeEnabled = 30,
        AppType = 31,
        SubdomainName = 32,

        MobileDiscount = 33,        
        IsMobileDiscountActivated = 34,

        DisplayMobileElement = 35,        
        IsCreditScannedOverCameraActivated = 36,
        OverrideOdkUrl = 37,

     
        EnableCameraInApp = 38,
       
        EnableFaceDetectionOnIntro = 39,
        BackgroundImage = 40,

        IsMenuEnabled = 41,
        IsEmailReceiptEnabled = 42,

        IsReceiptPrinterEnabled = 43,
        IsHowToUseEnabled = 44,
        IsReportAnIssueEnabled = 45,

        ShowMSRPInCart = 46,
        ConfirmAndPay = 47,
        ShoppingMessageAfterCreditIntro = 48,
        ShowStepProcessInShoppingCart = 49,
        HardwareId = 50,
        HeartbeatInterval = 51,
        ShowLocationQrCode = 52,

        IsQtyOptionEnabled = 53,

        CouponCalculationExcludeTax = 54,
        CancelCountTrigger = 55,
        IsMotionDetectEnabled = 56,


    }

    /// <summary>
    /// Layout values start at one, so a zero value names neither view.
    /// </summary>
    public enum ViewType
    {
        SingleView = 1,
        ShoppingCartView = 2
    }

}
