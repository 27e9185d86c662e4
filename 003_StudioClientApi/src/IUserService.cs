/*
 * Fetches the user record for the current session.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IUserService
    {
        Task<User> GetUserAsync();
    }
}
