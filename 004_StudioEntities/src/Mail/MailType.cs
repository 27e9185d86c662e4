using System.ComponentModel.DataAnnotations;

namespace Studio.Entities.Mail
{
    /// <summary>
    /// InternalTeamMessage and Receipt share the value 3, so converting 3 back to a name cannot
    /// tell them apart.
    /// </summary>
    public enum MailType
    {
        TicketStateChanged =1,
        CustomerMessage = 2,
        InternalTeamMessage = 3,
        Receipt = 3,

    }
}
