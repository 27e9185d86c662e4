/*
 * Pairs a location name with its list of driver tasks.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class LocationDriverTasksModel
    {
        public string LocationName { get; set; }
        public List<DriverTask> DriverTasks { get; set; }
    }
}
