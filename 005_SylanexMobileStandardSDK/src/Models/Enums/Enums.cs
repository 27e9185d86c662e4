namespace Sylanex.Mobile.Standard.SDK.Models.Enums
{
    /// <summary>Screens reported to analytics.</summary>
    public enum GAMobileViewEnum
    {
        SignInPage,
        SignUp,
        AddCardView,
        BrowserView,
        RefundRequest
    }

    /// <summary>Actions reported to analytics.</summary>
    public enum GAMobileActionEnum
    {
        Select
    }

    /// <summary>The menu's pages, named on view models by [PluginIdentifier].</summary>
    public enum PluginType
    {
        Payment,
        TransactionHistory,
        UserFoodPreferences,
        Menus,
        SettingsFoodPreferences,
        ReportAProblem,
        SignIn,
        SignOut
    }

    /// <summary>The app's local database files.</summary>
    public enum DatabaseOption
    {
        Sylanex,
        SylanexUser,
        SylanexPreference
    }

    /// <summary>Payloads sent with the "inbound" message.</summary>
    public enum PayloadEnum
    {
        General
    }
}
