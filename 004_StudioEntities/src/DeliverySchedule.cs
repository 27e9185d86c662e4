/*
 * Models a schedule that repeats every WeeksInCycle weeks from StartDate for a market, with its
 * routes and its delivery days in each week. ToString lists those days.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Studio.Entities
{
    public class DeliverySchedule
    {

        public DeliverySchedule()
        {
            this.DeliveryRoutes = new HashSet<DeliveryRoute>();
            this.DeliveryScheduleDays = new HashSet<DeliveryScheduleDay>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public int WeeksInCycle { get; set; }
        public System.DateTime StartDate { get; set; }
        public long MarketId { get; set; }

        public virtual ICollection<DeliveryRoute> DeliveryRoutes { get; set; }
        public virtual ICollection<DeliveryScheduleDay> DeliveryScheduleDays { get; set; }
        public virtual Partner Partner { get; set; }

        /// <summary>
        /// Sorts only by WeekInCycle and reads DayOfWeek % 7 from the current culture's
        /// AbbreviatedDayNames, where index 0 is Sunday. For example, week 1 day 7 and week 2 day 1
        /// give "Sun, Mon" in an English culture, and a schedule with no days gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", this.DeliveryScheduleDays.OrderBy(d => d.WeekInCycle).Select(d => DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[d.DayOfWeek % 7]));
        }

    }
}
