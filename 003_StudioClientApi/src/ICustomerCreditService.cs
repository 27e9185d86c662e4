/*
 * Lists all customer credit records available to the caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICustomerCreditService
    {
        Task<IList<CustomerCredit>> GetAllCustomerCreditAsync();
    }
}
