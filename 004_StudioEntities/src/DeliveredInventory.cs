/*
 * Records the quantity of one inventory item in one driver delivery, identified by its inventory
 * and delivery ids.
 */
namespace Studio.Entities
{
    public class DeliveredInventory
    {
        #region proeprties
        public long InventoryId { get; set; }
        public long DeliveryId { get; set; }
        public int Qty { get; set; }
        #endregion
        #region navigational properties
        public virtual DriverDelivery DriverDelivery { get; set; }
        public virtual Inventory Inventory { get; set; }
        #endregion
    }
}
