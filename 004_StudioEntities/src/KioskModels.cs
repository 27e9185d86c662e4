/*
 * Request and response models for device calls: API info, heartbeats, terminals, customer credit,
 * refunds, issue reports, receipts and user sign-up. Validation is declared with DataAnnotations
 * attributes, which a validator checks against the bound model. Fields with no attributes accept
 * any value, including null. CustomerCreditResponseBindingModel pairs a stored credit with a
 * merchant result.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class ApiInfoBindingModel
    {
        /// <summary>
        /// A range starting at 1 rejects 0, which is what an omitted LocationId binds to, along
        /// with any negative id.
        /// </summary>
        [Range(1, long.MaxValue, ErrorMessage = "LocationId is invalid")]
        public long LocationId { get; set; }
        [Required(ErrorMessage = "SoftwareVersion is required")]
        public string SoftwareVersion { get; set; }
        public ProductType SoftwareType { get; set; }
    }

    public class CustomerCreditBindingModel
    {
        /// <summary>
        /// Required can never fail on a non-nullable long, so an omitted CardId binds as 0, which
        /// the range rejects. The same holds for Amount below, which must also be positive.
        /// </summary>
        [Required(ErrorMessage = "Card is required")]
        [Range(1, long.MaxValue, ErrorMessage = "Card is required")]
        public long CardId { get; set; }

        [Required(ErrorMessage = "Amount is required")]
        [Range(0.01, double.MaxValue, ErrorMessage = "Invalid Amount")]
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Returned for a credit request; it carries the CustomerCredit record together with a
    /// MerchantResult.
    /// </summary>
    public class CustomerCreditResponseBindingModel
    {
        public CustomerCredit Credit { get; set; }

        public MerchantResult Result { get; set; }
    }

    /// <summary>
    /// Both identifiers are optional: HardwareId may be null and TerminalId is nullable.
    /// </summary>
    public class HeartbeatBindingModel
    {
        public string HardwareId { get; set; }
        public long? TerminalId { get; set; }
        public HeartbeatType HeartbeatType { get; set; }
    }

    public class RefundRequestBindingModel
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only text; any other string passes, because
        /// no list of allowed values is attached.
        /// </summary>
        [Required(ErrorMessage = "RefundType is required")]
        public string RefundType { get; set; }

        /// <summary>
        /// Because long is non-nullable, an omitted TransactionId binds as 0 and Required still
        /// passes; the range rejects it.
        /// </summary>
        [Required(ErrorMessage = "Transaction Id is required")]
        [Range(1, long.MaxValue, ErrorMessage = "Transaction Id is required")]
        public long TransactionId { get; set; }

        public string Description { get; set; }
    }

    public class ReportIssueBindingModel
    {
        [Required(ErrorMessage = "User is required")]
        public long UserId { get; set; }
        [Required(ErrorMessage = "IssueCategory is required")]
        public string IssueCategory { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// LocationId, UserRequestId and UserRequestCategoryId are nullable and have no attributes,
        /// so a report can omit all three.
        /// </summary>
        public long? LocationId { get; set; }
        public long? UserRequestId { get; set; }
        public int? UserRequestCategoryId { get; set; }
    }

    public class RequestTransactionReceiptBindingModel
    {
        [Required(ErrorMessage = "Transaction Id is required")]
        public long TransactionId { get; set; }

        [Required(ErrorMessage = "EmailAddress is required")]
        [RegularExpression("^([0-9a-zA-Z]+[!#$%&'*+-/=?^_`{|}~.])*[0-9a-zA-Z]+@([-0-9a-zA-Z]+[.])+[a-zA-Z]{2,6}$", ErrorMessage = "EmailAddress is invalid")]
        public string EmailAddress { get; set; }
    }

    public class TerminalBindingModel
    {
        [Required]
        public long TerminalId { get; set; }

        [Required]
        public long LocationId { get; set; }

        public string ConnectionUri { get; set; }
    }

    public class UserBindingModel
    {
        [Required(ErrorMessage = "FirstName is required")]
        public string FirstName { get; set; }
        [Required(ErrorMessage = "LastName is required")]
        public string LastName { get; set; }
        [Required(ErrorMessage = "EmailAddress is required")]
        public string EmailAddress { get; set; }
        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; }
        public string TimeZone { get; set; }
        public string PhoneNumber { get; set; }
        public string About { get; set; }
        /// <summary>
        /// ImageData and ImageMime belong together, holding an optional picture's bytes and the
        /// MIME type that describes them; neither one is required.
        /// </summary>
        public byte[] ImageData { get; set; }
        public string ImageMime { get; set; }
    }

}
