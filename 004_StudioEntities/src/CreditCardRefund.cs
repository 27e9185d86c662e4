/*
 * Records a refund of a decimal amount against one card charge, with the refund time and an
 * external refund id.
 */
using System;

namespace Studio.Entities
{
    public class CreditCardRefund
    {
        public long Id { get; set; }
        public long CreditCardChargeId { get; set; }
        public DateTimeOffset DateRefunded { get; set; }
        public decimal AmountRefunded { get; set; }
        public string ExtRefundId { get; set; }
    
        public virtual CreditCardCharge CreditCardCharge { get; set; }
    }
}
