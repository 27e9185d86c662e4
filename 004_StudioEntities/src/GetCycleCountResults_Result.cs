/*
 * Holds a cycle-count result row with a task id, an optional mapping id and name, and an inventory
 * id and name. It also has a nullable day, count, updater and update time, a driver name and a
 * nullable discrepancy.
 */
using System;

namespace Studio.Entities
{
    public class GetCycleCountResults_Result
    {
        public long DriverTaskId { get; set; }
        public Nullable<long> LocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public long InventoryId { get; set; }
        public string InventoryName { get; set; }
        public Nullable<System.DateTime> Day { get; set; }
        public Nullable<int> ItemCount { get; set; }
        public Nullable<long> UpdatedBy { get; set; }
        public Nullable<System.DateTimeOffset> DateUpdated { get; set; }
        public string DriverName { get; set; }
        public Nullable<int> Discrepancy { get; set; }
    }
}
