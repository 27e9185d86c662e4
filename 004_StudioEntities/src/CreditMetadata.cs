/*
 * Holds payment shapes: barcode lookup data, a card swipe payload, a stored card's details, a
 * customer credit amount and a transaction outcome. Only CreditCardMetadata and
 * CustomerCreditMetadata carry validation rules.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public sealed class BarcodeData
    {
        public long? CustomerId { get; set; }

        public string FirstName { get; set; }

        public string Email { get; set; }

        public string Barcode { get; set; }

        /// <summary>
        /// Amount and CustomerId are nullable, so barcode data may carry neither.
        /// </summary>
        public decimal? Amount { get; set; }

        public Studio.Entities.CreditType CreditType { get; set; }

        
    }

    public class CardSwipeData
    {
        public string EncryptedKey { get; set; }

        public string EncrypredBlock { get; set; }
    }

    public class CreditCardMetadata
    {
        public long UserId { get; set; }

        /// <summary>
        /// Accepts exactly four ASCII digits: "1234" passes, while "123" and "12a4" fail. The
        /// pattern lets null through, so Required is the check that rejects a missing value.
        /// </summary>
        [RegularExpression(@"^[0-9]{4}$", ErrorMessage = "Invalid last 4 digits of the card")]
        [Required(ErrorMessage = "Last 4 digits of card is required")]
        public string Last4 { get; set; }

        /// <summary>
        /// EnumDataType rejects a number cast to CreditCardType that matches no defined member.
        /// </summary>
        [Required(ErrorMessage = "Card type is required")]
        [EnumDataType(typeof(CreditCardType), ErrorMessage = "Invalid card type")]
        public CreditCardType Type { get; set; }

        [Required(ErrorMessage = "Card token is required")]
        public string Token { get; set; }
    }

    public class CustomerCreditMetadata
    {
        [Required(ErrorMessage = "Amount is required")]
        public decimal Amount { get; set; }
    }

    public class TransactionResult
    {
        public long Id { get; set; }

        public string EmailAddress { get; set; }

        public TransactionStatus Status { get; set; }

        public bool TransactionSavedOffline { get; set; }

        public bool IsComplete { get; set; }
    }
}
