/*
 * Records a payment outcome: approval flag, status, raw response fields, amount, card details,
 * date, invoice number, duplicate flag and an optional bonus amount.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class MerchantResult
    {
        public bool IsApproved { get; set; }

        public string Status { get; set; }

        public Dictionary<string,string> Response { get; set; }

        public decimal Amount { get; set; }

        public MerchantId MerchantId { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// As a byte, the payment type id is limited to 0 through 255.
        /// </summary>
        public byte PaymentTypeId { get; set; }

        public string ExtraVal { get; set; }

        public string Last4Digits { get; set; }

        public string CardType { get; set; }

        public DateTimeOffset PaymentDate { get; set; }

        public string CardFingerprint { get; set; }

        public string InvoiceNum { get; set; }

        public bool IsDuplicate { get; set; }

        public decimal? BonusAmount { get; set; }
    }
}
