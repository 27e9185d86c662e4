using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class UserService : BaseService, IUserService
	{
        /// <summary>
        /// The profile of the signed-in user, identified by the bearer token.
        /// </summary>
        public async Task<User> GetUserAsync()
        {
            return await Request<User>("User", HttpMethod.Get);
        }
	}
}
