/*
 * Adds nothing to BaseService; ISettingsService declares no members to implement.
 */
namespace Studio.Client.Api
{
    public class SettingsService : BaseService, ISettingsService
    {
    }
}
