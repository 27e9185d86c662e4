/*
 * Status of one scheduled job by id, with an optional update time.
 */
using System;

namespace Studio.Entities
{
	public class ScheduledJobsHistory
	{
		public Guid JobId { get; set; }
		public JobStatus Status { get; set; }
		public DateTimeOffset? DateUpdated { get; set; }
	}
}
