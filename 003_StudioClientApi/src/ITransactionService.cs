/*
 * Fetches one transaction by its id.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ITransactionService
    {
        Task<Transaction> GetTransactionAsync(long id);
    }
}
