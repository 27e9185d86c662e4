/*
 * Describes a customer location. It holds address fields for IAddress, coordinates, time zone, tax
 * and surcharge settings, credit match, invoicing and accounting references, activity timestamps
 * and an optional sales person. Navigation collections link it to the users, transactions, service
 * mappings, routes, inventories, orders, coupons, tasks, tickets and other records tied to it.
 * Entities_Manual adds two NotMapped properties. CompanyId and PartnerId are required ids, and
 * each has a navigation property.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public partial class Location : IAddress
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so a new location can take related records
        /// without null checks before it is saved. Adding the same instance twice leaves one entry,
        /// and a setter can still replace a collection with null.
        /// </summary>
        public Location()
        {
            this.HealthAndWellnessChallenges = new HashSet<HealthAndWellnessChallenge>();
            this.StepCounts = new HashSet<StepCount>();
            this.Users = new HashSet<User>();
            this.Transactions = new HashSet<Transaction>();
            this.LocationServiceMappings = new HashSet<LocationServiceMapping>();
            this.DeliveryRoutes = new HashSet<DeliveryRoute>();
            this.LocationServiceInventories = new HashSet<LocationServiceInventory>();
            this.PushNotifications = new HashSet<PushNotification>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.POCs = new HashSet<POCByLocation>();
            this.CouponReceivers = new HashSet<CouponReceiver>();
            this.CouponApplieds = new HashSet<CouponApplied>();
            this.TransactionCanceleds = new HashSet<TransactionCanceled>();
            this.DriverTasks = new HashSet<DriverTask>();
            this.BlockedUsers = new HashSet<BlockedUser>();
            this.Tickets = new HashSet<Ticket>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Stored as nullable floats, so a location may have no coordinates.
        /// </summary>
        public float? Longitude { get; set; }
        public float? Latitude { get; set; }
        public string TimeZone { get; set; }
        public DateTimeOffset Created { get; set; }
        public string FullAddress { get; set; }
        public bool Active { get; set; }
        public long PartnerId { get; set; }
        /// <summary>
        /// SalesTax, UserCreditMatch and InventoryResetModifier are decimals, while MobileSurcharge
        /// below is a double. Mixing them in arithmetic needs an explicit conversion.
        /// </summary>
        public decimal SalesTax { get; set; }
        public DateTimeOffset? LastPing { get; set; }
        public bool? HasImage { get; set; }
        public bool? HasBackground { get; set; }
        public double MobileSurcharge { get; set; }
        public bool IsMobileSurchargeActivated { get; set; }
        public bool DisplayMobileElement { get; set; }
        public bool DisplayQrCodeElement { get; set; }
        public decimal UserCreditMatch { get; set; }
        public bool IsUserCreditMatchActive { get; set; }
        public DateTimeOffset? ReleaseDate { get; set; }
        /// <summary>
        /// Nullable, so any code that uses it must decide what a missing modifier means.
        /// </summary>
        public decimal? InventoryResetModifier { get; set; }
        public bool DepreciationActive { get; set; }
        /// <summary>
        /// Nullable, so a location need not have a sales person.
        /// </summary>
        public long? SalesPerson { get; set; }
        public bool AutoGenerateInvoices { get; set; }
        public bool AutoEmailInvoices { get; set; }
        public string QuickbooksCustomerRefId { get; set; }
        public string QuickbooksCompanyRef { get; set; }
        public string QuickbooksCustomerName { get; set; }
        public DateTimeOffset? Deactivated { get; set; }
        public string State { get; set; }
        public string StreetAddress { get; set; }
        public DateTimeOffset? Deactivated1 { get; set; }

        /// <summary>
        /// The navigations are virtual, so Entity Framework can override them with lazy-loading
        /// proxies when that is enabled.
        /// </summary>
        public virtual Company Company { get; set; }
        public virtual ICollection<HealthAndWellnessChallenge> HealthAndWellnessChallenges { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual ICollection<StepCount> StepCounts { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<Transaction> Transactions { get; set; }
        public virtual ICollection<LocationServiceMapping> LocationServiceMappings { get; set; }
        public virtual ICollection<DeliveryRoute> DeliveryRoutes { get; set; }
        public virtual ICollection<LocationServiceInventory> LocationServiceInventories { get; set; }
        public virtual ICollection<PushNotification> PushNotifications { get; set; }
        public virtual User SalesPersonUser { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<POCByLocation> POCs { get; set; }
        public virtual ICollection<CouponReceiver> CouponReceivers { get; set; }
        public virtual ICollection<CouponApplied> CouponApplieds { get; set; }
        public virtual ICollection<TransactionCanceled> TransactionCanceleds { get; set; }
        public virtual ICollection<DriverTask> DriverTasks { get; set; }
        public virtual ICollection<BlockedUser> BlockedUsers { get; set; }
        public virtual ICollection<Ticket> Tickets { get; set; }
    }
}
