/*
 * Lists customer credits and buys new credit by charging a stored card. PostCustomerCreditAsync
 * sends only the card's Id and the amount. It then splits the server's reply into the created
 * credit and the merchant's charge result, and returns the two together as a tuple.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;
namespace Studio.Client.Api
{
    public class CustomerCreditService : BaseService, ICustomerCreditService
    {
        public async Task<IList<CustomerCredit>> GetAllCustomerCreditAsync()
        {
            JArray result = await Request<JArray>("CustomerCredits", HttpMethod.Get);

            return result.ToObject<IList<CustomerCredit>>();
        }

        public async Task<(CustomerCredit, MerchantResult)> PostCustomerCreditAsync(CreditCard cardToCharge, decimal amount)
        {
            var bindingModel = new CustomerCreditBindingModel
            {
                CardId = cardToCharge.Id,
                Amount = amount
            };

            var response = await Request<CustomerCreditResponseBindingModel>("customercredit", HttpMethod.Post,
                    bindingModel);
            return (response.Credit, response.Result);
        }
    }
}
