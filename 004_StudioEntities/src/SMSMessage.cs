/*
 * Text message record: a phone number, the message text, an optional user id and a Sid string.
 */
namespace Studio.Entities
{
    public class SMSMessage
    {        
        public long Id { get; set; }
        public long? UserId { get; set; }
        public string PhoneNumber { get; set; }
        public string Message { get; set; }
        public string Sid { get; set; }            
    }
}
