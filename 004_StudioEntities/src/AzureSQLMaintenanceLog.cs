/*
 * Logs one maintenance command with extra info, a status message and nullable operation, start and
 * end times, all plain DateTime values without an offset.
 */
using System;

namespace Studio.Entities
{
    public class AzureSQLMaintenanceLog
    {
        public long id { get; set; }
        public Nullable<System.DateTime> OperationTime { get; set; }
        public string command { get; set; }
        public string ExtraInfo { get; set; }
        public Nullable<System.DateTime> StartTime { get; set; }
        public Nullable<System.DateTime> EndTime { get; set; }
        public string StatusMessage { get; set; }
    }
}
