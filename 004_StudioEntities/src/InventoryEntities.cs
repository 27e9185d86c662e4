/*
 * Inventory has a single Sale type; rounding strategies choose ceiling, round or floor.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum InventoryType
    {
        Sale = 0
    }

    public enum RoundingStrategy
    {
        Ceiling = 0,
        Round = 1,
        Floor = 2,
    }
}
