/*
 * Links a role id to a securable identified by a string id.
 */
namespace Studio.Entities
{
    public class RoleSecurable
    {
        public long RoleId { get; set; }
        public string SecurableId { get; set; }
    }
}
