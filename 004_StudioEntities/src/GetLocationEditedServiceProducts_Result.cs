/*
 * Holds one product row from the edited service products query, with catalog fields and optional
 * warehouse and location price overrides. Its columns match the service products result, and
 * Entities_Manual adds the same image fields to both classes.
 */
using System;

namespace Studio.Entities
{
    public partial class GetLocationEditedServiceProducts_Result
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal? Price { get; set; }
        public int InvType { get; set; }
        public string ExternalId { get; set; }
        public string Barcode { get; set; }
        public int? Calories { get; set; }
        public decimal? SuggestedRetail { get; set; }
        public decimal? CostOfGood { get; set; }
        public int CategoryId { get; set; }
        public bool IsActive { get; set; }
        public bool VisibleInMenus { get; set; }
        public bool Invoiceable { get; set; }
        public string Tags { get; set; }
        public DateTimeOffset? DateAdded { get; set; }
        public decimal? Weight { get; set; }
        public string QuickbooksId { get; set; }
        /// <summary>
        /// This and the location override below are nullable, so a row may come back with neither
        /// override set.
        /// </summary>
        public decimal? WarehousePriceOverride { get; set; }
        public decimal? LocationPriceOverride { get; set; }
    }
}
