/*
 * Holds a result row giving a nullable location count for an ISO week and ISO year, and that year
 * can differ from the calendar year near January.
 */
using System;

namespace Studio.Entities
{
    public class ActiveLocationsByWeek_Result
    {
        public Nullable<int> ISOWeek { get; set; }
        public Nullable<int> ISOYear { get; set; }
        public Nullable<int> LocationCount { get; set; }
    }
}
