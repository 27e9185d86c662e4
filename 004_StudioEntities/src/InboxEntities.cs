/*
 * Enums for inbox tickets: how urgent a ticket is, what kind it is, its status and the reason for
 * a refund. Every value is explicit, so reordering members keeps stored numbers, but renumbering a
 * member changes what existing data means.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    /// <summary>
    /// Lower numbers are more urgent: Urgent is 0 and Low is 3.
    /// </summary>
    public enum PriorityLevel
    {
        Urgent = 0,
        High = 1,
        Medium = 2,
        Low = 3,
    }



    public enum TicketType
    {

        General = 0,
        [Display(Name = "Request Refund")]
        RequestedRefund = 1,
        [Display(Name = "Barcode Not Found")]
        BarcodeNotFound = 2,
        /// <summary>
        /// For the device tickets, the Display labels say Malfunction while member names say
        /// Unplugged or NotResponding, so a label and its code name differ.
        /// </summary>
        [Display(Name = "Card Swipe Malfunction")]
        CardSwipeUnplugged = 3,
        [Display(Name="Kmtronic Malfunction")]
        KmtronicUnplugged = 4,
        [Display(Name="Numato Malfunction")]
        NumatoUnplugged = 5,
        [Display(Name="Camera Malfunction")]
        CameraNotResponding = 6,
        [Display(Name="Terminal Not Set")]
        TerminalServiceLocationNotSet = 7,
        [Display(Name="GPIO Malfunction")]
        GPIOUnplugged = 8,
        [Display(Name = "Service Request")]
        ServiceRequest = 9,
        [Display(Name = "Shopping Cart Problem")]
        ShoppingCartProblem = 10,
        [Display(Name = "Product Request")]
        ProductRequest = 11,
        [Display(Name = "Transaction Cancelled x times")]
        TransactionCancelled = 12,
        [Display(Name = "Product Delivery")]
        ProductDelivery = 13
    }

    /// <summary>
    /// Status values are 1, 2 and 4; 3 is not defined, and the default zero names no member.
    /// </summary>
    public enum TicketStatus
    {
        New = 1,
        Active = 2,
        Closed = 4
    }

    /// <summary>
    /// Refund reasons numbered from zero.
    /// </summary>
    public enum RefundType
    {
        Expired_Product = 0,
        Mold = 1,
        Incorrect_Charge = 2,
        Other = 3
    }
}
