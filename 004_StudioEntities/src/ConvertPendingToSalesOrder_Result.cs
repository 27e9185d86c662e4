/*
 * Holds a result row pairing a nullable location id with a nullable sales order id.
 */
using System;

namespace Studio.Entities
{
    public class ConvertPendingToSalesOrder_Result
    {
        public Nullable<long> LocationId { get; set; }
        public Nullable<long> SalesOrderId { get; set; }
    }
}
