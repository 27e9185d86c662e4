/*
 * Models a named route out of a warehouse on a delivery schedule, with its picklist entries, locks
 * and restocks and the locations it serves. WarehouseId and DeliveryScheduleId are not nullable,
 * so every route carries both ids.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class DeliveryRoute
    {
        /// <summary>
        /// All four collections start as empty sets, so a new route can be filled without null
        /// checks.
        /// </summary>
        public DeliveryRoute()
        {
            PicklistEntries = new HashSet<PicklistEntry>();
            PicklistLocks = new HashSet<PicklistLock>();
            PicklistRestocks = new HashSet<PicklistRestock>();
            Locations = new HashSet<Location>();
        }
        #region properties

        public long Id { get; set; }
        public long WarehouseId { get; set; }
        public string Name { get; set; }
        public long DeliveryScheduleId { get; set; }

        #endregion
        #region navigational properties
        public virtual DeliverySchedule DeliverySchedule { get; set; }
        public virtual Warehouse Warehouse { get; set; }
        public virtual ICollection<PicklistEntry> PicklistEntries { get; set; }
        public virtual ICollection<PicklistLock> PicklistLocks { get; set; }
        public virtual ICollection<PicklistRestock> PicklistRestocks { get; set; }
        public virtual ICollection<Location> Locations { get; set; }
        #endregion

    }
}
