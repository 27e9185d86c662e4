/*
 * Holds a role record with only an id and a name.
 */
namespace Studio.Entities
{
    public class CustomRole
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
