/*
 * Registers a new account from name, e-mail and password; returns an int.
 */
using System.Threading.Tasks;

namespace Studio.Client.Api
{
    public interface ISignUpService
    {
        Task<int> SignupAsync(string firstName, string lastName, string email, string password);
    }
}
