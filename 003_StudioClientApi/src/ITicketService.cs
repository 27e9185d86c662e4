/*
 * Declares no members and has no implementation among these services.
 */
namespace Studio.Client.Api
{
    public interface ITicketService
    {
    }
}
