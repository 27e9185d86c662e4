/*
 * Enums for sales orders: delivery progress, order state, item kind and order source.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public enum DeliveryState
    {
        NotShipped = 1,
        InRoute = 2,
        Shipped = 3
    }

    public enum OrderState
    {
        Open = 1, 
        Hold = 2, 
        Closed = 3
    }
    /// <summary>
    /// Item kinds start at zero with Miscellaneous, the default.
    /// </summary>
    public enum SalesOrderItemType
    {
        Miscellaneous = 0, 
        Product = 1, 
        Service = 2, 
        Credits = 3
    }
    /// <summary>
    /// Source values are 0 and 2; 1 is not defined.
    /// </summary>
    public enum SalesOrderSource
    {
        Internal = 0, 
        External = 2
    }

}
