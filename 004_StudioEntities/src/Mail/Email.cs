/*
 * Models an outgoing message whose constructor fills in defaults and chooses a template id from
 * the mail type.
 */
using System.Collections.Generic;

namespace Studio.Entities.Mail
{
    public class Email
    {
        public Email(MailType MailType)
        {
            // Content starts as a single space rather than empty or null, and the sender starts as
            // "help".
            TextContent = " ";
            HtmlContent = " ";
            From = "help";
            this.MailType = MailType;
            // Only three mail types get a template id. Any other type leaves TemplateId null, and
            // its private setter keeps the value fixed after construction.
            switch (MailType)
            {
                case MailType.TicketStateChanged:
                    TemplateId = "78891714-0a60-4426-b477-18d64413980a";
                    break;
                case MailType.CustomerMessage:
                    TemplateId = "bbfb7266-73d5-49a8-b9c7-c6ff68ec4db8";
                    break;
                case MailType.InternalTeamMessage:
                    TemplateId = "ea302bfb-4065-4991-ac81-712280487249";
                    break;
            }
        }

        public IEnumerable<User> ToAddress { get; set; }

        public MailType MailType { get; set; }

        public string Subject { get; set; }

        public string TextContent { get; set; }

        public string HtmlContent { get; set; }

        public IEnumerable<KeyValuePair<string, string>> Headers { get; set; }

        public string TemplateId { get; private set; }

        public IEnumerable<KeyValuePair<string, string>> Substitutions { get; set; }

        public string From { get; set; }
    }

}
