/*
 * Fetches one transaction by its id with a GET to Transaction/{id}, through BaseService's Request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class TransactionService : BaseService, ITransactionService
	{
        public async Task<Transaction> GetTransactionAsync(long id)
        {
            return await Request<Transaction>($"Transaction/{id}", HttpMethod.Get);
        }
	}
}
