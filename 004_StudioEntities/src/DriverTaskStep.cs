/*
 * Names one numbered step of a driver task by its title.
 */
namespace Studio.Entities
{
    public class DriverTaskStep
    {
        public long DriverTaskId { get; set; }
        public int Step { get; set; }
        public string Title { get; set; }

        public virtual DriverTask DriverTask { get; set; }
    }
}
