/*
 * Deletes, lists and adds stored credit cards through BaseService.Request.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class CreditCardService : BaseService, ICreditCardService
	{
        public async Task<bool> DeleteCreditCardAsync(long creditCardToDelete)
        {
            // The card id goes as the JSON body of a DELETE to CreditCard, not in the path, and
            // the server's bool reply is returned.
            return await Request<bool>("CreditCard", HttpMethod.Delete, creditCardToDelete);
        }

        public async Task<IList<CreditCard>> GetAllCreditCardsAsync()
        {
            var result = await Request<JArray>("CreditCards", HttpMethod.Get);

            return result.ToObject<IList<CreditCard>>();
        }

        public async Task<CreditCard> PostCreditCardAsync(CreditCard creditCard)
        {
            return await Request<CreditCard>("CreditCard", HttpMethod.Post, creditCard);
        }
    }
}
