/*
 * Holds a result row that pairs a nullable month and year with a nullable location id.
 */
using System;

namespace Studio.Entities
{
    public class ActiveLocationListByMonth_Result
    {
        public Nullable<int> Month { get; set; }
        public Nullable<int> Year { get; set; }
        public Nullable<long> LocationId { get; set; }
    }
}
