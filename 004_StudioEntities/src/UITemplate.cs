/*
 * A named screen layout with a background image and its MIME type, shared by services, location
 * service mappings and partner overrides.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class UITemplate
    {
        /// <summary>
        /// All three collections start empty rather than null.
        /// </summary>
        public UITemplate()
        {
            this.PartnerServiceOverrides = new HashSet<PartnerServiceOverride>();
            this.Services = new HashSet<Service>();
            this.LocationServiceMappings = new HashSet<LocationServiceMapping>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public byte[] BackgroundImage { get; set; }
        public string BackgroundMime { get; set; }
        public int LayoutType { get; set; }

        public virtual ICollection<PartnerServiceOverride> PartnerServiceOverrides { get; set; }
        public virtual ICollection<Service> Services { get; set; }
        public virtual ICollection<LocationServiceMapping> LocationServiceMappings { get; set; }
    }
}
