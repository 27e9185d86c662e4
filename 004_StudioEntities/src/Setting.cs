/*
 * One configuration value stored as a string under a SettingKey, with a SettingType, a title, a
 * description and an owning category.
 */
using System;

namespace Studio.Entities
{
    public class Setting
    {
        public SettingKey Key { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }

        public SettingType Type { get; set; }
        public int CategoryId { get; set; }
       
        public virtual SettingsCategory SettingsCategory { get; set; }
    }
}
