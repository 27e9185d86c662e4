/*
 * Stores an email subject and body by id, with a separate preview body.
 */
namespace Studio.Entities
{
    public class EmailTemplate
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string PreviewBody { get; set; }
    }
}
