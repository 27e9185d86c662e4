/*
 * Value for one key within a template, keyed by template id.
 */
namespace Studio.Entities
{
    public class UITemplateProperty
    {
        public int TemplateId { get; set; }
        public int KioskDatabaseKey { get; set; }
        public string Value { get; set; }
    }
}
