/*
 * A question asked for a service, grouped by tab name and typed by ServiceQuestionType, with an
 * order number, a required flag and its answer options.
 */
using Studio.Entities.Services;
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ServiceQuestion
    {
        /// <summary>
        /// Options start as an empty set, not null, so they can be added to a new question
        /// directly.
        /// </summary>
        public ServiceQuestion()
        {
            this.ServiceQuestionOptions = new HashSet<ServiceQuestionOption>();
        }

        public long Id { get; set; }
        public long ServiceId { get; set; }
        public string TabName { get; set; }
        public string Question { get; set; }
        public ServiceQuestionType Type { get; set; }
        public int OrderId { get; set; }
        public bool IsRequired { get; set; }

        public virtual Service Service { get; set; }
        public virtual ICollection<ServiceQuestionOption> ServiceQuestionOptions { get; set; }
    }
}
