/*
 * Validates a location's name, time zone, sales tax, credit match and mobile surcharge.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class LocationMetadata
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string TimeZone { get; set; }

        /// <summary>
        /// Accepts digits, optionally followed by a dot and more digits, such as 8.25; null passes.
        /// </summary>
        [RegularExpression(@"^(\d+|\d+[.]\d+)$", ErrorMessage = "Invalid sales tax")]
        public double? SalesTax { get; set; }

        /// <summary>
        /// Allowed range is 0 through 99.99, and the default is 0.
        /// </summary>
        [Range(0, 99.99, ErrorMessage = "User Credit Match must be postive and less than 10,000%")]
        public decimal UserCreditMatch { get; set; } = 0;

        /// <summary>
        /// Defaults to 0.25. The pattern allows at most two decimals, so 0.125 fails.
        /// </summary>
        [Range(0, double.MaxValue, ErrorMessage = "Mobile Surcharge must be greater than 0")]
        [RegularExpression(@"^\d+(.\d{1,2})?$", ErrorMessage = "Invalid dollar amount")]
        public double MobileSurcharge { get; set; } = .25;
    }
}
