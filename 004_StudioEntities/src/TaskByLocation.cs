/*
 * Holds a day plus before and after photo strings.
 */
namespace Studio.Entities
{
    public class TaskByLocation
    {
        public string Day { get; set; }
        public string BeforePhoto { get; set; }
        public string AfterPhoto { get; set; }
    }
}
