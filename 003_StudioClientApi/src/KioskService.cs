/*
 * Loads a kiosk terminal's startup data for its software version, and switches motion detection.
 * The motion flag is posted as the JSON body true or false, with the terminal id in the query.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public class KioskService : BaseService, IKioskService
    {
        public async Task<KioskSystemData> GetStartupDataForKiosk(long TerminalId, string SoftwareVersion)
        {
            return await Request<KioskSystemData>($"Kiosk?id={TerminalId}&SoftwareVersion={SoftwareVersion}", HttpMethod.Get);
        }

        public async Task<bool> SetMotionDetection(long TerminalId, bool Enabled)
        {
            return await Request<bool>($"SetMotionDetectMode?terminalId={TerminalId}", HttpMethod.Post, Enabled);
        }
    }
}
