using SQLite;

namespace Sylanex.Mobile.Standard.SDK.Models.DataModels
{
    /// <summary>One stored setting: Id is the AppProperty value, Value its text.</summary>
    public class DatabaseProperty
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A page of the app kept in the local store.</summary>
    public class Pages
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
