/*
 * Kinds of outgoing mail, numbered from one, so zero names none.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities.Mail
{
    public enum MailType
    {
        TicketStateChanged =1,
        CustomerMessage = 2,
        InternalTeamMessage = 3,
        Receipt = 4,

    }
}
