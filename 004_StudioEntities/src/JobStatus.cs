/*
 * Job run states; NeverRun is zero, so it is the default value.
 */
namespace Studio.Entities
{
    public enum JobStatus
    {
        NeverRun = 0,
        Running = 1,
        Success = 2,
        Error = 3
    }
}
