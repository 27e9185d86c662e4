/*
 * Posts a kiosk heartbeat for a terminal and hardware id and returns the server's bool. When
 * SubdomainName is blank nothing is sent and the result is false.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public class HeartbeatService : BaseService, IHeartbeatService
    {
        public async Task<bool> SendHeartbeat(string hardwareId, long terminalId)
        {
            return await Request<bool>(
                "Heartbeat",
                HttpMethod.Post,
                new HeartbeatBindingModel {
                    TerminalId = terminalId,
                    HardwareId = hardwareId,
                    HeartbeatType = HeartbeatType.Kiosk
                }
            );
        }
    }
}
