/*
 * Signs in with a company name, username and password, or trades a refresh token for a new
 * AuthResponse.
 */
using System.Threading.Tasks;
using Studio.Entities.Pcl.Authenticate;

namespace Studio.Client.Api
{
    public interface IAuthenticateService
    {
        Task<AuthResponse> Login(string companyName, string username, string password);
        Task<AuthResponse> RefreshAuthToken(string refreshToken);
    }
}
