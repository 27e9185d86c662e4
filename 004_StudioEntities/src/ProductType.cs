/*
 * Product kinds numbered zero to six; Retail is zero, so it is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum ProductType
    {
        [Display(Name = "Retail")]
        Retail = 0,
        [Display(Name = "Hot Coffee")]
        HotCoffee = 1,
        /// <summary>
        /// Bevi, Fruits, Dairy and Snack carry no Display attribute.
        /// </summary>
        Bevi = 2,
        [Display(Name = "On Tap")]
        OnTap = 3,
        Fruits = 4,
        Dairy = 5,
        Snack = 6
    }
}
