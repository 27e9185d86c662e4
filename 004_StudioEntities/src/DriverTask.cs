/*
 * Defines a typed driver task under a partner and a service, with a title, notes, recurring and
 * disabled flags, who requested it and when it was updated. It links to its steps, results,
 * cycle-count results, inventory items and locations. AllLocations is a separate flag kept beside
 * the Locations collection.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class DriverTask
    {
        /// <summary>
        /// All five collections start as empty sets, so a new task can be filled without null
        /// checks.
        /// </summary>
        public DriverTask()
        {
            this.CycleCountResults = new HashSet<CycleCountResult>();
            this.DriverTaskResults = new HashSet<DriverTaskResult>();
            this.DriverTaskSteps = new HashSet<DriverTaskStep>();
            this.Inventories = new HashSet<Inventory>();
            this.Locations = new HashSet<Location>();
        }

        public long Id { get; set; }
        public long PartnerId { get; set; }
        public DriverTaskType TaskType { get; set; }
        public long ServiceId { get; set; }
        public string Title { get; set; }
        public string Notes { get; set; }
        public bool AllLocations { get; set; }
        public bool Recurring { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public long RequestedBy { get; set; }
        public bool IsDisabled { get; set; }

        public virtual ICollection<CycleCountResult> CycleCountResults { get; set; }
        public virtual ICollection<DriverTaskResult> DriverTaskResults { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual User User { get; set; }
        public virtual Service Service { get; set; }
        public virtual ICollection<DriverTaskStep> DriverTaskSteps { get; set; }
        public virtual ICollection<Inventory> Inventories { get; set; }
        public virtual ICollection<Location> Locations { get; set; }
    }
}
