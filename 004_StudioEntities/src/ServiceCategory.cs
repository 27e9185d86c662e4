/*
 * A titled category grouping services. Its collection starts empty, so services can be added to a
 * new category right away.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ServiceCategory
    {
        public ServiceCategory()
        {
            this.Services = new HashSet<Service>();
        }

        public long Id { get; set; }
        public string Title { get; set; }

        public virtual ICollection<Service> Services { get; set; }
    }
}
