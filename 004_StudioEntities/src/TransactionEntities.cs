/*
 * Transaction kinds and transaction outcomes, each with explicit numbers, so stored values stay
 * fixed when members are reordered.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace Studio.Entities
{
    /// <summary>
    /// Values jump from 1 to 5, so 2 to 4 are unused.
    /// </summary>
    public enum TransactionType
    {
        RequestFeature =0,
        Sale_LevelUp=1,

        [Display(Name = "Mercury")]
        Sale_MercuryPayment=5,
        Subscription_Stripe=6,        

        /// <summary>
        /// Labelled simply Credit wherever Display names are read.
        /// </summary>
        [Display(Name = "Credit")]
        BririVexCredit=7,
        
        DeclineMercury = 8,
        IssueMercury = 9,
        DuplicateMercury = 10,
        DuplicateBririvexCredit = 11

    }

    /// <summary>
    /// Status runs from zero to eleven with no gaps; Sale is zero, the default, and Display names
    /// spell out the compound states.
    /// </summary>
    public enum TransactionStatus
    {
        Sale = 0,
        Refunded = 1,
        [Display(Name = "In Queue")]
        InQueue = 2,
        [Display(Name = "Lost Items")]
        LostItems = 3,
        Voided = 4,
        [Display(Name = "Removed From Database")]
        RemoveFromDatabase = 5,
        [Display(Name = "Expired Product")]
        Expired_Product = 6,
        Declined = 7,
        [Display(Name = "Partial Sale")]
        PartialSale = 8,
        [Display(Name = "Partially Refunded")]
        PartialRefund = 9,
        Duplicate = 10,
        Error = 11
    }
    
}
