/*
 * Groups modifier items under a title with optional Min and Max byte values, each limited to
 * 0–255. The constructor starts the item collection as an empty set, so a new list is ready to
 * take items.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ModifierList
    {
        public ModifierList()
        {
            ModifierItems = new HashSet<ModifierItem>();
        }

        public int ModifierListId { get; set; }
        public string Title { get; set; }
        public byte? Min { get; set; }
        public byte? Max { get; set; }

        public virtual ICollection<ModifierItem> ModifierItems { get; set; }
    }
}
