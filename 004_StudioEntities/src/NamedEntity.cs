/*
 * Pairs a long id with a name string, and nothing more.
 */
using Studio.Entities;

namespace Studio.Entities
{
    public class NamedEntity
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
