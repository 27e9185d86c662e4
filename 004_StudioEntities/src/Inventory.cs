/*
 * Holds one inventory item as an Entity Framework-style entity: its scalar properties are stored
 * fields, its virtual collections are relationships to other entities, and its [NotMapped]
 * properties are extra values that live only in memory. The constructor gives every collection an
 * empty set, so a new item can be added to before anything is loaded. CategoryName, Qty and
 * ImageRecognitionGroups are never filled from storage, so whatever code builds or queries the
 * item has to set them. A PropertyChanged event and a private helper that raises it sit beside
 * these properties.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Studio.Entities
{
    public class Inventory
    {

        /// <summary>
        /// Each relationship collection starts as an empty HashSet, so Add and enumeration work on
        /// a new item instead of throwing on null. The two [NotMapped] properties and the one
        /// reference navigation are not set here.
        /// </summary>
        public Inventory()
        {
            this.CycleCountResults = new HashSet<CycleCountResult>();
            this.PicklistEntries = new HashSet<PicklistEntry>();
            this.TerminalSlots = new HashSet<TerminalSlot>();
            this.LocationServiceInventories = new HashSet<LocationServiceInventory>();
            this.WarehouseServiceInventories = new HashSet<WarehouseServiceInventory>();
            this.RequestedInventories = new HashSet<RequestedInventory>();
            // This is a second, separate set of WarehouseServiceInventory links, kept apart from
            // WarehouseServiceInventories, so the two relationships can hold different rows.
            this.WarehouseServiceInventoriesTakingResetsFrom = new HashSet<WarehouseServiceInventory>();
            this.TransactionItems = new HashSet<TransactionItem>();
            this.LocationServiceMappingQuantities = new HashSet<LocationServiceMappingQuantity>();
            this.RatingResults = new HashSet<RatingResult>();
            this.PicklistResets = new HashSet<PicklistReset>();
            this.LocationServiceMappingActiveProduct = new HashSet<LocationServiceMappingActiveProduct>();
            this.SalesOrderItems = new HashSet<SalesOrderItem>();
            this.Vendors = new HashSet<Vendor>();
            this.CouponDiscounts = new HashSet<CouponDiscount>();
            this.DriverTasks = new HashSet<DriverTask>();
            this.InventoryImageRecognitionGroups = new HashSet<InventoryImageRecognitionGroup>();
            this.EditedInventories = new HashSet<EditedInventory>();
            this.DeliveredInventories = new HashSet<DeliveredInventory>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Price, SuggestedRetail, CostOfGood and Weight are nullable, so null means no value was
        /// given, which is not the same as 0.
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        public InventoryType InvType { get; set; }
        public string ExternalId { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> Calories { get; set; }
        public Nullable<decimal> SuggestedRetail { get; set; }
        /// <summary>
        /// CategoryId is a non-nullable int, so every item carries a category value even when
        /// InventoryCategory has not been loaded.
        /// </summary>
        public int CategoryId { get; set; }
        public bool IsActive { get; set; }
        public string Tags { get; set; }
        public Nullable<System.DateTimeOffset> DateAdded { get; set; }
        public Nullable<decimal> CostOfGood { get; set; }
        public bool VisibleInMenus { get; set; }
        public Nullable<decimal> Weight { get; set; }
        public string QuickbooksId { get; set; }
        public bool Invoiceable { get; set; }
        public Nullable<System.Guid> ImageId { get; set; }

        public virtual ICollection<CycleCountResult> CycleCountResults { get; set; }
        public virtual ICollection<PicklistEntry> PicklistEntries { get; set; }
        public virtual ICollection<TerminalSlot> TerminalSlots { get; set; }
        /// <summary>
        /// This is the only single-entity navigation, and the constructor does not set it, so it
        /// stays null until loaded or assigned.
        /// </summary>
        public virtual InventoryCategory InventoryCategory { get; set; }
        public virtual ICollection<LocationServiceInventory> LocationServiceInventories { get; set; }
        public virtual ICollection<WarehouseServiceInventory> WarehouseServiceInventories { get; set; }
        public virtual ICollection<RequestedInventory> RequestedInventories { get; set; }
        public virtual ICollection<WarehouseServiceInventory> WarehouseServiceInventoriesTakingResetsFrom { get; set; }
        public virtual ICollection<TransactionItem> TransactionItems { get; set; }
        public virtual ICollection<LocationServiceMappingQuantity> LocationServiceMappingQuantities { get; set; }
        public virtual ICollection<RatingResult> RatingResults { get; set; }
        public virtual ICollection<PicklistReset> PicklistResets { get; set; }
        public virtual ICollection<LocationServiceMappingActiveProduct> LocationServiceMappingActiveProduct { get; set; }
        public virtual ICollection<SalesOrderItem> SalesOrderItems { get; set; }
        public virtual ICollection<Vendor> Vendors { get; set; }
        public virtual ICollection<CouponDiscount> CouponDiscounts { get; set; }
        public virtual ICollection<DriverTask> DriverTasks { get; set; }
        public virtual ICollection<InventoryImageRecognitionGroup> InventoryImageRecognitionGroups { get; set; }
        public virtual ICollection<EditedInventory> EditedInventories { get; set; }
        public virtual ICollection<DeliveredInventory> DeliveredInventories { get; set; }

        /// <summary>
        /// [NotMapped] values are not read from or written to storage, so they are lost on reload
        /// unless they are set again.
        /// </summary>
        [NotMapped]
        public string CategoryName { get; set; }
        [NotMapped]
        public Nullable<Int32> Qty { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        [NotMapped]
        public List<InventoryImageRecognitionGroup> ImageRecognitionGroups { get; set; }
        /// <summary>
        /// [CallerMemberName] fills propertyName with the name of the calling member, so a setter
        /// can call this with no argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            // Raising only when there are subscribers avoids invoking a null delegate when nothing
            // is listening.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
