/*
 * Fetches the users blocked at a location as a JSON array and converts it to BlockedUser objects;
 * the list is empty when no SubdomainName is set.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;
namespace Studio.Client.Api
{
    public class BlockedUserService : BaseService, IBlockedUserService
    {
        public async Task<IList<BlockedUser>> GetLocationBlockedUsers(long locationId)
        {
            JArray result = await Request<JArray>($"BlockedUser/GetBlockedUsersByLocation/{locationId}", HttpMethod.Get);

            return result.ToObject<IList<BlockedUser>>();
        }
	}
}
