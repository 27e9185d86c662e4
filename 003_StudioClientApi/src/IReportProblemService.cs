/*
 * Declares no members; ReportProblemService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface IReportProblemService
    {
    }
}
