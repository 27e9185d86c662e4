/*
 * Sends a terminal's heartbeat with its hardware id and returns a bool.
 */
using System.Threading.Tasks;

namespace Studio.Client.Api
{
    public interface IHeartbeatService
    {
        Task<bool> SendHeartbeat(string hardwareId, long terminalId);
    }
}
