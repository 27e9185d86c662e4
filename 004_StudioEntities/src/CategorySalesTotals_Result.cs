/*
 * Holds a result row pairing a category name with a nullable decimal total.
 */
using System;

namespace Studio.Entities
{
    public class CategorySalesTotals_Result
    {
        public string CategoryName { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
