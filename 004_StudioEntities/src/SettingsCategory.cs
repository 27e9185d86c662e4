/*
 * Groups settings under a category with a title, description and icon. The settings collection
 * starts empty rather than null on a new instance.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class SettingsCategory
    {
        public SettingsCategory()
        {
            this.Settings = new HashSet<Setting>();
        }
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }

        public virtual ICollection<Setting> Settings { get; set; }
        
    }
}
