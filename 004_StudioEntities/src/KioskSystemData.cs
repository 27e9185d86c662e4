/*
 * Carries kiosk inventory in the InventoryForKiosk shape along with categories, slots and image
 * recognition groups. Settings come as strings keyed by KioskDatabaseKey rather than as typed
 * properties.
 */
using Studio.Entities;
using Studio.Entities.Kiosk;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class KioskSystemData
    {
        public List<InventoryForKiosk> Inventory { get; set; }
        public List<InventoryCategory> Categories { get; set; }
        public Dictionary<KioskDatabaseKey, string> Settings { get; set; }
        public List<TerminalSlot> Slots { get; set; }
        public List<InventoryImageRecognitionGroup> ImageRecognitionGroups { get; set; }
    }
}
