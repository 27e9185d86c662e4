/*
 * Stores a user's card with its last four digits, card type, token, external user and card ids,
 * fingerprint, merchant and status, plus created and updated times and the charges made on it.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class CreditCard 
    {
        public CreditCard()
        {
            // Starts with an empty charge set, so charges can be added to a new card at once.
            CreditCardCharges = new HashSet<CreditCardCharge>();
        }

        public long Id { get; set; }
        public long UserId { get; set; }
        public string Last4 { get; set; }
        public CreditCardType Type { get; set; }
        public string Token { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public EntityStatus Status { get; set; }
        public string ExtUserId { get; set; }
        public string Fingerprint { get; set; }
        public MerchantId Merchant { get; set; }
        public string ExtCardId { get; set; }
        public virtual ICollection<CreditCardCharge> CreditCardCharges { get; set; }
        public virtual User User { get; set; }
    }
}
