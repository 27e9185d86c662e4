/*
 * Flat row joining a location service mapping to its route, schedule, warehouse, company and
 * service, plus one inventory item with that item's reset settings. It declares no navigation
 * properties, so it carries only values already combined by whatever query fills it. The settings
 * cover reset bounds and days, acceleration, depreciation, rounding strategy, the sales-average
 * window and a lock flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationServiceMappingInventory
    {
        public long LocationServiceMappingId { get; set; }
        public long DeliveryRouteId { get; set; }
        public long DeliveryScheduleId { get; set; }
        public decimal? LocationResetModifier { get; set; }
        public long LocationId { get; set; }
        public long WarehouseId { get; set; }
        public long ServiceId { get; set; }
        public long? TakeInventoryFromLocationServiceMappingId { get; set; }
        public bool LocationDepreciationActive { get; set; }
        public long CompanyId { get; set; }
        public long InventoryId { get; set; }
        public string InventoryName { get; set; }
        public int? AccelerationQty { get; set; }
        public decimal? AccelerationThreshold { get; set; }
        public decimal? Depreciation { get; set; }
        public int? ResetDays { get; set; }
        public int? ResetMax { get; set; }
        public int? ResetMin { get; set; }
        /// <summary>
        /// Reset modifiers from three levels sit side by side here (location, warehouse, location
        /// service). This class does not combine them into one value.
        /// </summary>
        public decimal? WarehouseResetModifier { get; set; }
        public decimal? LocationServiceResetModifier { get; set; }
        public int RoundingStrategy { get; set; }
        public int SalesAverageWeeks { get; set; }
        public long? TakeResetFromInventoryId { get; set; }
        public DateTime? SalesAverageStartDate { get; set; }
        public DateTime? SalesAverageEndDate { get; set; }
        public bool LockActualToReset { get; set; }
    }
}
