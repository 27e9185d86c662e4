/*
 * Supplies month entries for a dropdown, plus a flag that enables a view-all choice.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities.Portal
{
    public class PortalTimeFrame
    {
        public PortalTimeFrame(DateTime StartDate)
        {
            this.StartDate = StartDate;
        }
        /// <summary>
        /// Gives the full month name and four-digit year in the current culture, dropping day and
        /// time.
        /// </summary>
        public string MonthName { get { return StartDate.ToString("MMMM yyyy"); } }

        public DateTime StartDate { get; set; }

    }

    public class DropDownTimeframe
    {
        public List<PortalTimeFrame> TimeFrames { get; set; }

        public bool EnableViewAll { get; set; }
    }
}
