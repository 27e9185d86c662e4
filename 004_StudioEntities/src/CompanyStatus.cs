/*
 * Two company states stored by their explicit numbers; zero matches neither member, so an unset
 * value is not a valid status.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum CompanyStatus
    {
        Active = 1,
        Inactive = 2
    }
}
