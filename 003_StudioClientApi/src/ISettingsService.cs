/*
 * Declares no members; SettingsService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface ISettingsService
    {
    }
}
