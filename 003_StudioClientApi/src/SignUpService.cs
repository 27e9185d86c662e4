using System.Net.Http;
using System.Threading.Tasks;

namespace Studio.Client.Api
{
	public class SignUpService : BaseService, ISignUpService
	{
        /// <summary>
        /// Returns the new user's id (non-zero when the account was created); a taken e-mail
        /// answers 409 Conflict, which Request reports in the ApiException message.
        /// </summary>
        public async Task<int> SignupAsync(string firstName, string lastName, string email, string password)
        {
            return await Request<int>("Account/Register", HttpMethod.Post,
                new { FirstName = firstName, LastName = lastName, Email = email, Password = password, ConfirmPassword = password });
        }
	}
}
