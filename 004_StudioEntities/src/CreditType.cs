/*
 * Credit kinds numbered from zero, with a Display name on each member for readable labels.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum CreditType
    {
        [Display(Name = "Company Credit")]
        Company_Credit = 0,
        [Display(Name = "Gift Credit")]
        Gift_Credit = 1,
        /// <summary>
        /// The label is just Waste, though the member name also covers expired product.
        /// </summary>
        [Display(Name = "Waste")]
        Waste_Or_Expired_Product = 2,
        [Display(Name = "User Credit")]
        User_Credit = 3,
        [Display(Name = "Health and Wellness Reward")]
        Health_And_Wellness_Reward = 4,
    }
}
