using Newtonsoft.Json;
using Studio.Entities.EbeanEnum;
namespace Studio.Entities
{
    /// <summary>
    /// Has no members of its own.
    /// </summary>
    public class Log
    {
    }
}
