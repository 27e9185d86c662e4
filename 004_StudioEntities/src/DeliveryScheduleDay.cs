using System;

namespace Studio.Entities
{
    /// <summary>
    /// Marks one weekday in one week of a schedule's cycle. DayOfWeek is a plain int that the
    /// schedule's ToString reduces modulo 7.
    /// </summary>
    public class DeliveryScheduleDay
    {
        #region Properties

        public long DeliveryScheduleId { get; set; }
        public int WeekInCycle { get; set; }
        public int DayOfWeek { get; set; }

        #endregion

        #region Navigational properties

        public virtual DeliverySchedule DeliverySchedule { get; set; }

        #endregion
    }
}
