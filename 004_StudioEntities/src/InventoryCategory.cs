/*
 * Describes an inventory category that can have a parent category of the same type and holds child
 * categories, warehouse orderings and inventory items.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public partial class InventoryCategory
    {
        /// <summary>
        /// Starts every collection as an empty set, so a new category can take children, orderings
        /// and items without null checks.
        /// </summary>
        public InventoryCategory()
        {
            this.ChildCategories = new HashSet<InventoryCategory>();
            this.WarehouseCategoryOrderings = new HashSet<WarehouseCategoryOrdering>();
            this.Inventories = new HashSet<Inventory>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string ExternalId { get; set; }
        public byte? ExternalType { get; set; }
        public int? OrderId { get; set; }
        /// <summary>
        /// Nullable, so a category may have no parent.
        /// </summary>
        public int? ParentCategoryId { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<InventoryCategory> ChildCategories { get; set; }
        public virtual InventoryCategory ParentCategory { get; set; }
        public virtual ICollection<WarehouseCategoryOrdering> WarehouseCategoryOrderings { get; set; }
        public virtual ICollection<Inventory> Inventories { get; set; }
    }
}
