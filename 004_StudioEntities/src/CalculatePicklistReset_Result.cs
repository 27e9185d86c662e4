/*
 * Holds a result row with nullable Reset and First24Qty integers.
 */
using System;

namespace Studio.Entities
{
    public class CalculatePicklistReset_Result
    {
        public Nullable<int> Reset { get; set; }
        public Nullable<int> First24Qty { get; set; }
    }
}
