/*
 * System roles with explicit values; 3, 9 and 10 are unused, so the numbers are not contiguous.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities.Roles
{
    public enum SystemRole
    {
        /// <summary>
        /// Customer is zero, the default value.
        /// </summary>
        Customer = 0,
        Admin = 1,
        [Display(Name = "Customer Service")]
        CustomerService = 2,
        [Display(Name = "Field Service")]
        FieldService = 4,
        Operations = 5,
        Sales = 6,
        Marketing = 7,
        Financials = 8,
        Picker = 11,
        Integration = 12
    }
}
