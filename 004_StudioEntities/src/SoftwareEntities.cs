/*
 * Client platforms and software kinds.
 */
namespace Studio.Entities
{
    public enum Platform
    {
        /// <summary>
        /// Other is -1 and 1 is unused, so platform numbers are not contiguous.
        /// </summary>
        Other = -1,
        Android = 0,
        iOS = 2,
        WindowsPhone = 3,
        Windows = 4,
        Mac = 5,
        Linux = 6,
        RaspberryPI = 7,
        Chrome = 8
    }

    public enum SoftwareType
    {
        /// <summary>
        /// None is zero, the default value.
        /// </summary>
        None = 0,
        Retail = 1,
        Locker = 2,
        OnTap = 3
    }
}
