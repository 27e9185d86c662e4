/*
 * Page model for the UserFoodPreferences plugin with no members. The menu titles it "User Food
 * Preferences".
 */
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Mvvm.Attributes;

namespace Sylanex.Mobile.Standard.ViewModels
{
    [PluginIdentifier(PluginType.UserFoodPreferences)]
    public class UserFoodPreferencesViewModel : ViewModelBase
    {
    }
}
