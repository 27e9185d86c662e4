/*
 * Partner record holding contact details, an address split into street, city, state, postal code
 * and country, and optional coordinates. It also holds a time zone string and a visibility flag,
 * and implements IAddress. Its collections gather the warehouses, locations, service overrides,
 * dispatch notes, sales orders, OAuth tokens, delivery schedules, vendors, driver tasks and
 * coupons tied to the partner. New instances start with every one of those collections empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class Partner : IAddress
    {
        /// <summary>
        /// All ten navigation collections start as empty sets, so related rows can be added to a
        /// new partner before it is saved.
        /// </summary>
        public Partner()
        {
            Warehouses = new HashSet<Warehouse>();
            PartnerServiceOverrides = new HashSet<PartnerServiceOverride>();
            Locations = new HashSet<Location>();
            DispatchNotes = new HashSet<DispatchNote>();
            SalesOrders = new HashSet<SalesOrder>();
            OAuthTokens = new HashSet<OAuthToken>();
            DeliverySchedules = new HashSet<DeliverySchedule>();
            Vendors = new HashSet<Vendor>();
            DriverTasks = new HashSet<DriverTask>();
            Coupons = new HashSet<Coupon>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public bool isVisible { get; set; }
        public string PhoneNumber { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// Coordinates are nullable floats, so a partner can be saved with no position at all.
        /// </summary>
        public Nullable<float> Longitude { get; set; }
        public Nullable<float> Latitude { get; set; }
        /// <summary>
        /// Time zone is kept as a plain string, and this class applies no check to its format.
        /// </summary>
        public string TimeZone { get; set; }
        public string StreetAddress { get; set; }
        public string State { get; set; }

        public virtual ICollection<Warehouse> Warehouses { get; set; }
        public virtual ICollection<PartnerServiceOverride> PartnerServiceOverrides { get; set; }
        public virtual ICollection<Location> Locations { get; set; }
        public virtual ICollection<DispatchNote> DispatchNotes { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<OAuthToken> OAuthTokens { get; set; }
        public virtual ICollection<DeliverySchedule> DeliverySchedules { get; set; }
        public virtual ICollection<Vendor> Vendors { get; set; }
        public virtual ICollection<DriverTask> DriverTasks { get; set; }
        public virtual ICollection<Coupon> Coupons { get; set; }
    }
}
