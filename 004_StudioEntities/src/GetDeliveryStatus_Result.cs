/*
 * Holds one delivery status row for a service mapping on a delivery route. It carries nullable
 * flags for whether a pick exists, whether it is locked and whether it was delivered, plus an
 * optional delivery time and user.
 */
using System;

namespace Studio.Entities
{
    public partial class GetDeliveryStatus_Result
    {
        public long DeliveryRouteId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public bool? PickExists { get; set; }
        public bool? Locked { get; set; }
        public bool? Delivered { get; set; }
        public DateTimeOffset? DeliveryTime { get; set; }
        public long? DeliveryUserId { get; set; }
        public string DeliveryUserName { get; set; }
        public long LocationId { get; set; }
        public long ServiceId { get; set; }
        public long WarehouseId { get; set; }
    }
}
