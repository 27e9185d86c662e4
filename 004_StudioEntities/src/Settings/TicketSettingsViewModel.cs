/*
 * Holds separate user lists for seven ticket categories, such as refunds, missing products, sales
 * leads and delivered products. Each list is set on its own and may be null.
 */
using System.Collections.Generic;

namespace Studio.Entities.Settings
{
    public class TicketSettingsViewModel
    {
        public List<User> RefundedUsers { get; set; }
        public List<User> MissingProducts { get; set; }
        public List<User> RequestProducts { get; set; }
        public List<User> SalesLeads { get; set; }
        public List<User> ShoppingCartProblems { get; set; }
        public List<User> TransactionCanceledProblems { get; set; }
        public List<User> ProductDelivereds { get; set; }
    }
}
