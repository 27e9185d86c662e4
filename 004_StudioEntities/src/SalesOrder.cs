/*
 * A partner's sales order, with its warehouse, location, order and delivery states, dates and
 * totals. Shipping and billing addresses are held as flat string columns alongside invoice and
 * customer reference strings and contact overrides. Items and payments start as empty sets in the
 * constructor. GetShippingAddress and GetBillingAddress copy the matching five columns into a new
 * Address on each call, so changing the returned object leaves the order unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class SalesOrder
    {
        /// <summary>
        /// Both collections start empty, so a new order can collect items and payments before it is
        /// saved.
        /// </summary>
        public SalesOrder()
        {
            SalesOrderItems = new HashSet<SalesOrderItem>();
            SalesOrderPayments = new HashSet<SalesOrderPayment>();
        }

        public long Id { get; set; }
        public long PartnerId { get; set; }
        public long? WarehouseId { get; set; }
        public long? LocationId { get; set; }
        /// <summary>
        /// Each address is stored as five flat columns; the two Get methods at the end assemble
        /// them.
        /// </summary>
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZip { get; set; }
        public string ShippingCountry { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingState { get; set; }
        public string BillingZip { get; set; }
        public string BillingCountry { get; set; }
        /// <summary>
        /// Order progress and delivery progress are two separate enum values that this class does
        /// not tie together.
        /// </summary>
        public OrderState OrderState { get; set; }
        public DeliveryState DeliveryState { get; set; }
        public long? Route { get; set; }
        public DateTimeOffset? DeliveryDate { get; set; }
        public DateTimeOffset? ShipmentDate { get; set; }
        public string Comments { get; set; }
        public string TrackingNumber { get; set; }
        public int? TermsOfService { get; set; }
        /// <summary>
        /// External accounting and invoice references are plain strings with no navigation, and any
        /// of them may be null.
        /// </summary>
        public string QuickbooksCompanyId { get; set; }
        public string QuickbooksCustomerRefId { get; set; }
        public int Source { get; set; }
        public long? ShipToUser { get; set; }
        public string QuickbooksInvoiceId { get; set; }
        public DateTime? InvoiceDueDate { get; set; }
        public DateTimeOffset? Created { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal? Balance { get; set; }
        public string PoNumber { get; set; }

        public virtual Location Location { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual ICollection<SalesOrderItem> SalesOrderItems { get; set; }
        public virtual ICollection<SalesOrderPayment> SalesOrderPayments { get; set; }
        public virtual User User { get; set; }
        public virtual Warehouse Warehouse { get; set; }
        /// <summary>
        /// These three are ordinary mapped columns, even though they follow the navigation
        /// properties.
        /// </summary>
        public long? CompanyId { get; set; }
        public string PhoneOverride { get; set; }
        public string EmailOverride { get; set; }

        /// <summary>
        /// Each call returns a new Address built from the Shipping columns, with ShippingZip going
        /// to PostalCode. Null columns pass through as null.
        /// </summary>
        public Address GetShippingAddress() =>
            new Address()
            {
                StreetAddress = ShippingAddress,
                City = ShippingCity,
                State = ShippingState,
                PostalCode = ShippingZip,
                Country = ShippingCountry,
            };

        /// <summary>
        /// Same as GetShippingAddress but built from the Billing columns, with BillingZip going to
        /// PostalCode.
        /// </summary>
        public Address GetBillingAddress() =>
            new Address()
            {
                StreetAddress = BillingAddress,
                City = BillingCity,
                State = BillingState,
                PostalCode = BillingZip,
                Country = BillingCountry,
            };
    }
}
