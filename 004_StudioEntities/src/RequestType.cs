/*
 * Problems a user can report at a location, each with a readable Display name except Other.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum RequestType
    {
        /// <summary>
        /// No values are given, so members count up from zero in order: DoorWontOpen is 0, LowStock
        /// is 6 and Other is 12. Inserting a member shifts every later number.
        /// </summary>
        [Display(Name = "Door Wont Open")]
        DoorWontOpen,
        [Display(Name = "Door Wont Close")]
        DoorWontClose,
        [Display(Name = "Tablet Black Screen")]
        TabletBlackScreen,
        [Display(Name = "Food Quality Issue")]
        FoodQualityIssue,
        [Display(Name = "Food Has Expired")]
        FoodHasExpired,
        [Display(Name = "Food Is Moldy")]
        FoodIsMoldy,
        [Display(Name = "Low Stock")]
        LowStock,
        [Display(Name = "Tablet Program Freezing")]
        TabletProgramFreezing,
        [Display(Name = "Tablet Program Restarts")]
        TabletProgramRestarts,
        [Display(Name = "Can't Scan Item")]
        CantScanItem,
        [Display(Name = "Barcode Does Not Beep")]
        BarcodeDoesNotBeep,
        [Display(Name = "Multiple Charge")]
        MultipleCharge,
        Other
    }
}
