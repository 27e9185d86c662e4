/*
 * Links a driver task to a location by their ids.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class DriverTaskLocation
    {
        public long DriverTaskId { get; set; }

        public long LocationId { get; set; }

        /// <summary>
        /// ForeignKey binds this navigation to DriverTaskId, and virtual lets Entity Framework
        /// proxies lazy-load it.
        /// </summary>
        [ForeignKey("DriverTaskId")]
        public virtual DriverTask DriverTask { get; set; }
    }
}
