/*
 * Lists the users who are blocked at a given location.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IBlockedUserService
    {
        Task<IList<BlockedUser>> GetLocationBlockedUsers(long locationId);
    }
}
