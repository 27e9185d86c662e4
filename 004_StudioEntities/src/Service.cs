/*
 * Describes a sellable service with its price, recurrence, image and customer-portal text, and
 * links it to partners, terminals, locations, inventories, questions, users and order items. Names
 * can be overridden per partner: GetName looks up the partner's override and falls back to the
 * service's own Name. The stored image bytes are exposed as Base64 text only while
 * ShouldConvertImageToBase64 is true, so a caller can clear the flag to skip encoding a large
 * image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.Serialization;

namespace Studio.Entities
{
    public class Service
    {
        /// <summary>
        /// Every related collection starts empty rather than null, so code can add to a fresh
        /// instance without null checks.
        /// </summary>
        public Service()
        {
            this.PartnerServiceOverrides = new HashSet<PartnerServiceOverride>();
            this.Terminals = new HashSet<Terminal>();
            this.LocationServiceMappings = new HashSet<LocationServiceMapping>();
            this.LocationServiceInventories = new HashSet<LocationServiceInventory>();
            this.WarehouseServiceInventories = new HashSet<WarehouseServiceInventory>();
            this.ServiceQuestions = new HashSet<ServiceQuestion>();
            this.SalesOrderItems = new HashSet<SalesOrderItem>();
            Users = new HashSet<User>();
            DriverTasks = new HashSet<DriverTask>();
        }
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public Nullable<short> Recurring { get; set; }
        public Nullable<int> RecurringInterval { get; set; }
        public byte[] ServiceImage { get; set; }
        public string ServiceImageMime { get; set; }
        public Nullable<System.DateTimeOffset> Created { get; set; }
        public Nullable<long> CategoryId { get; set; }
        public bool IsActive { get; set; }
        public string CustomerPortalModalTitle { get; set; }
        public string CustomerPortalModalBody { get; set; }
        public string CustomerPortalModalButtonText { get; set; }
        public Nullable<int> UITemplateId { get; set; }
        public string QuickbooksRefId { get; set; }
        public bool CanRequestProduct { get; set; }
        public bool ProductRequestsInvoiced { get; set; }
        public bool AutoForceDelivery { get; set; }
        public virtual ICollection<PartnerServiceOverride> PartnerServiceOverrides { get; set; }
        public virtual ICollection<Terminal> Terminals { get; set; }
        public virtual ICollection<LocationServiceMapping> LocationServiceMappings { get; set; }
        public virtual ICollection<LocationServiceInventory> LocationServiceInventories { get; set; }
        public virtual ICollection<WarehouseServiceInventory> WarehouseServiceInventories { get; set; }
        public virtual ServiceCategory ServiceCategory { get; set; }
        public virtual ICollection<ServiceQuestion> ServiceQuestions { get; set; }
        public virtual UITemplate UITemplate { get; set; }
        public virtual ICollection<SalesOrderItem> SalesOrderItems { get; set; }

        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<DriverTask> DriverTasks { get; set; }
        /// <summary>
        /// Not stored and left out of data-contract serialization. It defaults to true, so Base64
        /// is produced unless a caller turns it off.
        /// </summary>
        [NotMapped, IgnoreDataMember]
        public bool ShouldConvertImageToBase64 { get; set; } = true;

        /// <summary>
        /// Encoded on every read, not cached. It returns null when there is no image or the flag is
        /// off; for example, the three bytes 1, 2, 3 give "AQID".
        /// </summary>
        public string ServiceImageBase64
        {
            get
            {
                if (ServiceImage == null || !ShouldConvertImageToBase64)
                    return null;

                return Convert.ToBase64String(ServiceImage);
            }
        }

        /// <summary>
        /// Takes the Name of the first override whose PartnerId matches. With no override
        /// collection, no match or a null override name, it falls back to Name. For example, with
        /// overrides for partners 1 and 2, partnerId 3 gives the service's own Name.
        /// </summary>
        public string GetName(long partnerId)
        {
            return PartnerServiceOverrides?.FirstOrDefault(p => p.PartnerId == partnerId)?.Name ?? Name;
        }
    }
}
