/*
 * Quantity and price of one inventory item in a transaction. The name, calories, description and
 * image id are not stored and are filled in for display.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class TransactionItem
    {
        public long TransactionId { get; set; }
        public long InventoryId { get; set; }
        public int Qty { get; set; }
        public decimal? Price { get; set; }

        public virtual Transaction Transaction { get; set; }
        public virtual Inventory Inventory { get; set; }

        [NotMapped]
        public string InventoryName { get; set; }

        [NotMapped]
        public int? Calories { get; set; }
        [NotMapped]
        public string Description { get; set; }
		/// <summary>
		/// True exactly when ImageId has a value.
		/// </summary>
		[NotMapped]
		public bool HasImage => ImageId != null;
        [NotMapped]
		public Guid? ImageId { get; set; }
	}
}
