/*
 * Holds a result row giving a location service mapping's id and name, a nullable column count and
 * a delivery route id.
 */
using System;

namespace Studio.Entities
{
    public class GetColumnsForInventory_Result
    {
        public long LocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public Nullable<int> ColumnCount { get; set; }
        public long DeliveryRouteId { get; set; }
    }
}
