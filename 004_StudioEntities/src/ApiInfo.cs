/*
 * Bundles partner, company, location and terminal ids with a string-keyed settings map, a Success
 * flag and Reason text.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ApiInfo
    {
        public long PartnerId { get; set; }
        public long CompanyId { get; set; }
        public long LocationId { get; set; }
        public long TerminalId { get; set; }
        public Dictionary<string, string> AppSettings { get; set; }
        public bool Success { get; set; }
        public string Reason { get; set; }
    }
}
