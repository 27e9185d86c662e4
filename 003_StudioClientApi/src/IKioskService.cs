/*
 * Gets a kiosk's startup data for a software version and switches its motion detection.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IKioskService
    {
        Task<KioskSystemData> GetStartupDataForKiosk(long TerminalId, string SoftwareVersion);
        Task<bool> SetMotionDetection(long TerminalId, bool Enabled);
    }
}
