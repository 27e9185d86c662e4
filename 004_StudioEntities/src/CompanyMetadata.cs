/*
 * Validation rule for a company's user credit match, which must be a decimal from 0 through 99.99
 * inclusive.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class CompanyMetadata
    {
        [Range(0, 99.99, ErrorMessage = "User Credit Match must be postive and less than 10,000%")]
        public decimal UserCreditMatch { get; set; }
    }
}
