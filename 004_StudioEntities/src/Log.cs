/*
 * Declares Log as a class with no properties or methods.
 */
using Newtonsoft.Json;
namespace Studio.Entities
{
    public class Log
    {
    }
}
