using System.Linq;
using System.Threading.Tasks;
using Stripe;
using Studio.Client.Api;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using CreditCard = Studio.Entities.CreditCard;
using EntityCardType = Studio.Entities.CreditCardType;

namespace Sylanex.Mobile.Standard.SDK.Services
{
    public interface IStripeService
    {
        Task<CreditCard> SaveCreditCard(string number, int month, int year, string cvv);
    }

    /// <summary>
    /// Turns a card into a Stripe token (the card's number stays with Stripe) and saves the token
    /// on the user's account.
    /// </summary>
    public class StripeService : IStripeService
    {
        /// <summary>Setting: Stripe's address (the start and tests point it at the stand-in).</summary>
        public static string ApiBase { get; set; } = StripeClient.DefaultApiBase;

        /// <summary>Setting: the publishable key of the account.</summary>
        public static string ApiKey { get; set; } = "pk_test_placeholder";

        readonly ICreditCardService creditCardService;

        public StripeService(ICreditCardService creditCardService)
        {
            this.creditCardService = creditCardService;
        }

        /// <summary>The saved card; Stripe's refusal comes as a StripeException with its message.</summary>
        public async Task<CreditCard> SaveCreditCard(string number, int month, int year, string cvv)
        {
            var digits = new string((number ?? "").Where(char.IsDigit).ToArray());
            var client = new StripeClient(ApiKey, apiBase: ApiBase);
            var token = await new TokenService(client).CreateAsync(new TokenCreateOptions
            {
                Card = new TokenCardOptions
                {
                    Number = digits,
                    ExpMonth = month.ToString(),
                    ExpYear = year.ToString(),
                    Cvc = cvv
                }
            });

            var card = new CreditCard
            {
                Token = token.Id,
                Last4 = digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits,
                Type = ToEntity(CardTypeInfo.GetCardType(digits))
            };
            return await creditCardService.PostCreditCardAsync(card);
        }

        static EntityCardType ToEntity(CreditCardType type)
        {
            switch (type)
            {
                case CreditCardType.MasterCard: return EntityCardType.MasterCard;
                case CreditCardType.VISA: return EntityCardType.VISA;
                case CreditCardType.AmericanExpress: return EntityCardType.Amex;
                case CreditCardType.Discover: return EntityCardType.Discover;
                case CreditCardType.DinersClub: return EntityCardType.DinersClub;
                case CreditCardType.JCB: return EntityCardType.JCB;
                default: return EntityCardType.Unknown;
            }
        }
    }
}
