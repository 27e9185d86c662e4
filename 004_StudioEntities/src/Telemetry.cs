/*
 * Latest numeric reading of one telemetry type for a location service, with its update time.
 */
using System;

namespace Studio.Entities
{
	public class Telemetry
	{
		public long LocationServiceId { get; set; }
		public int TelemetryType { get; set; }
		public double Value { get; set; }
		public System.DateTimeOffset LastUpdated { get; set; }
		public virtual LocationServiceMapping LocationServiceMapping { get; set; }
	}
}
