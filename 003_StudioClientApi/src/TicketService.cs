/*
 * Ticket client that declares nothing beyond what BaseService supplies.
 */
namespace Studio.Client.Api
{
    public class TicketService : BaseService, ITicketService
    {
    }
}
