using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Studio.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Joins the parts that are not null with the separator.
        /// </summary>
        public static string JoinIfNotNull(this string separator, params string[] parts)
        {
            return string.Join(separator, parts.Where(p => p != null));
        }

        /// <summary>
        /// The Display name or Description of an enum value, else its name.
        /// </summary>
        public static string Description(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DisplayAttribute>()?.Name
                ?? field?.GetCustomAttribute<DescriptionAttribute>()?.Description
                ?? value.ToString();
        }
    }
}
