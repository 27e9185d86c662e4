/*
 * Adds a creator name and a delivery date to a picklist restock.
 */
using System;

namespace Studio.Entities
{
    public class PicklistRestockWithDriverName
    {
        public PicklistRestock picklistRestock { get; set; }
        public string CreatorName { get; set; }
        public DateTime DeliveryDate { get; set; }
    }
}
