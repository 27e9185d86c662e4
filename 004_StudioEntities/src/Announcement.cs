/*
 * Carries a titled message for one platform and version string, with an integer type, a free-form
 * parameter string and a creation time.
 */
using System;

namespace Studio.Entities
{
    public class Announcement
    {
        public Platform Platform { get; set; }
        public string Version { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int Type { get; set; }
        public string Parameter { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
