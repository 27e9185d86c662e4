/*
 * Carries a sale day, location name and transaction status with an MSRP total, an amount total and
 * a count.
 */
using Newtonsoft.Json;
using System;


namespace Studio.Entities
{
    public class TransactionTotalsDay
    {
        public DateTime SaleDay { get; set; }

        public string LocationName { get; set; }

        public TransactionStatus TransactionStatus { get; set; }

        public decimal TotalMSRP { get; set; }

        public decimal TotalAmount { get; set; }

        public int Count { get; set; }
    }
}
