/*
 * Driver task kinds numbered zero to six; only the picture and cycle count kinds carry spaced
 * Display names.
 */
using System.ComponentModel.DataAnnotations;


namespace Studio.Entities
{
    public enum DriverTaskType
    {
        [Display(Name = "Before Picture")]
        BeforePicture = 0,
        [Display(Name = "After Picture")]
        AfterPicture = 1,
        Text = 2, 
        Question = 3,
        [Display(Name = "Cycle Count")]
        CycleCount = 4,
        Restock = 5,
        Delivery = 6,
    }
}
