/*
 * Describes a titled time span with offset-aware start and end, an all-day flag, an integer status
 * and notes. The employee and user ids are both nullable, so an appointment can exist without
 * either.
 */
using System;

namespace Studio.Entities
{
    public class Appointment 
    {
        public long AppointmentId { get; set; }
        public Nullable<long> Employee { get; set; }
        public string Title { get; set; }
        public System.DateTimeOffset StartTime { get; set; }
        public System.DateTimeOffset EndTime { get; set; }
        public bool AllDayEvent { get; set; }
        public int Status { get; set; }
        public string Notes { get; set; }
        public Nullable<long> UserId { get; set; }
    
        public virtual User User { get; set; }
    }
}
