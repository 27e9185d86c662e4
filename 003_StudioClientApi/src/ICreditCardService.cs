/*
 * Lists, adds and deletes the user's credit cards. Delete takes the card's id and returns a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICreditCardService
    {
        Task<bool> DeleteCreditCardAsync(long creditCardToDelete);
        Task<IList<CreditCard>> GetAllCreditCardsAsync();
        Task<CreditCard> PostCreditCardAsync(CreditCard creditCard);
    }
}
