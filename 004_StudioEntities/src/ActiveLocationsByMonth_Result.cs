/*
 * Holds a result row giving a nullable location count for a nullable month and year.
 */
using System;

namespace Studio.Entities
{
    public class ActiveLocationsByMonth_Result
    {
        public Nullable<int> Month { get; set; }
        public Nullable<int> Year { get; set; }
        public Nullable<int> LocationCount { get; set; }
    }
}
