/*
 * Per-partner replacement for a service's name, description, price, recurrence values and UI
 * template, keyed by partner and service. LocationServiceMapping reads these rows by PartnerId to
 * choose a display name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class PartnerServiceOverride
    {
        public long PartnerId { get; set; }
        public long ServiceId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal? Price { get; set; }
        public short? Recurring { get; set; }
        public int? RecurringInterval { get; set; }
        public int? UITemplateId { get; set; }

        public virtual Partner Partner { get; set; }
        public virtual Service Service { get; set; }
        public virtual UITemplate UITemplate { get; set; }
    }
}
