/*
 * Marks a user with one SettingsType from the Settings namespace.
 */
using Studio.Entities.Settings;

namespace Studio.Entities
{
	public class SystemUserSetting
	{
		public long UserId { get; set; }
		public Studio.Entities.Settings.SettingsType SettingType { get; set; }

		public virtual User User { get; set; }
	}
}
