/*
 * Joins a location, terminal and company with an optional release date.
 */
using System;

namespace Studio.Entities
{
    public class LocationTerminal
    {
        public Location LocationItem { get; set; }
        public Terminal Terminal { get; set; }
        public Company Company { get; set; }
        public DateTimeOffset? ReleaseDate { get; set; }
    }
}
