/*
 * Adds nothing to BaseService; IReportProblemService declares no members to implement.
 */
namespace Studio.Client.Api
{
    public class ReportProblemService : BaseService, IReportProblemService
    {
    }
}
