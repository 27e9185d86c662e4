/*
 * Links one location to one service as a named mapping with creation, deactivation and active
 * state, plus an optional template. Terminals, stock quantities, picklist rows, cycle counts,
 * requested inventory, telemetry, tickets and driver deliveries hang off the mapping, and the
 * mapping also refers to itself through LocationServiceMapping1 and LocationServiceMappings1. Its
 * display label comes from the mapping's own Name, else a partner-specific service override name,
 * else the service name. GetName builds that label in memory, while the two static builders return
 * expression trees that test a similar label inside queries.
 */
using Studio.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;

namespace Studio.Entities
{
    public class LocationServiceMapping
    {
        /// <summary>
        /// Every navigation collection starts as an empty set, so related rows can be added to a
        /// new mapping before it is saved.
        /// </summary>
        public LocationServiceMapping()
        {
            Terminals = new HashSet<Terminal>();
            LocationServiceMappingQuantities = new HashSet<LocationServiceMappingQuantity>();
            LocationServiceMappings1 = new HashSet<LocationServiceMapping>();
            PicklistEntries = new HashSet<PicklistEntry>();
            PicklistRestocks = new HashSet<PicklistRestock>();
            CycleCountResults = new HashSet<CycleCountResult>();
            DriverTaskResults = new HashSet<DriverTaskResult>();
            RequestedInventories = new HashSet<RequestedInventory>();
            PicklistResets = new HashSet<PicklistReset>();
            Telemetries = new HashSet<Telemetry>();
            Tickets = new HashSet<Ticket>();
            DriverDeliveries = new HashSet<DriverDelivery>();
        }
        public long Id { get; set; }
        public long LocationId { get; set; }
        public long ServiceId { get; set; }
        public decimal? PriceOverride { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Created { get; set; }
        /// <summary>
        /// Optional id of another mapping. The unmapped TakeInventoryFromLocationServiceMappingName
        /// below is a separate field that this class never fills from it.
        /// </summary>
        public long? TakeInventoryFromLocationServiceMappingId { get; set; }
        /// <summary>
        /// Deactivated and IsActive are both stored, and nothing in this class keeps them in step.
        /// </summary>
        public DateTimeOffset? Deactivated { get; set; }
        public bool IsActive { get; set; }
        public int? TemplateId { get; set; }

        public virtual Service Service { get; set; }
        public virtual Location Location { get; set; }
        public virtual ICollection<Terminal> Terminals { get; set; }
        public virtual ICollection<LocationServiceMappingQuantity> LocationServiceMappingQuantities { get; set; }
        public virtual ICollection<LocationServiceMapping> LocationServiceMappings1 { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping1 { get; set; }
        public virtual ICollection<PicklistEntry> PicklistEntries { get; set; }
        public virtual ICollection<PicklistRestock> PicklistRestocks { get; set; }
        public virtual ICollection<CycleCountResult> CycleCountResults { get; set; }
        public virtual ICollection<DriverTaskResult> DriverTaskResults { get; set; }
        public virtual ICollection<RequestedInventory> RequestedInventories { get; set; }
        public virtual ICollection<PicklistReset> PicklistResets { get; set; }
        public virtual ICollection<Telemetry> Telemetries { get; set; }
        public virtual UITemplate UITemplate { get; set; }
        public virtual ICollection<Ticket> Tickets { get; set; }
        public virtual ICollection<DriverDelivery> DriverDeliveries { get; set; }

        /// <summary>
        /// These three fields are NotMapped, so they are not loaded or saved and start null on
        /// every row read from the database.
        /// </summary>
        [NotMapped]
        public PartnerServiceOverride PartnerServiceOverride { get; set; }
        [NotMapped]
        public string TakeInventoryFromLocationServiceMappingName { get; set; }
        [NotMapped]
        public string FullName { get; set; }
        /// <summary>
        /// Passes the location name and a chosen label to JoinIfNotNull with " - " as separator.
        /// The label is Name if set, else the Name of this service's single override for partnerId,
        /// else Service.Name. SingleOrDefault throws if two overrides share that partner id.
        /// Example: Name null, location "Lobby", override "Cold Brew" passes "Lobby" and "Cold
        /// Brew".
        /// </summary>
        public string GetName(long partnerId)
        {
            return " - ".JoinIfNotNull(Location?.Name, Name ?? Service?.PartnerServiceOverrides?.SingleOrDefault(p => p.PartnerId == partnerId)?.Name ?? Service?.Name);
        }
        /// <summary>
        /// Returns a filter for queries. Because + binds tighter than ??, a set Name is tested on
        /// its own, without the location prefix GetName adds. Otherwise the test uses location
        /// name, " - " and the partner's override name concatenated, with Service.Name on the right
        /// of the final ??.
        /// </summary>
        public static Expression<Func<LocationServiceMapping, bool>> CheckNameExpression(long partnerId, string search) =>
            lsm => (lsm.Name ?? lsm.Location.Name + " - " + lsm.Service.PartnerServiceOverrides.SingleOrDefault(p => p.PartnerId == partnerId).Name ?? lsm.Service.Name)
            .Contains(search);
        /// <summary>
        /// Same test as CheckNameExpression, except the partner override is picked with
        /// FirstOrDefault rather than SingleOrDefault.
        /// </summary>
        public static Expression<Func<LocationServiceMapping, bool>> LocationServiceMappingCheckNameExpression(long partnerId, string search) =>
            t => (t.Name ?? t.Location.Name + " - " + t.Service.PartnerServiceOverrides.FirstOrDefault(p => p.PartnerId == partnerId).Name ?? t.Service.Name).Contains(search);

    }
}
