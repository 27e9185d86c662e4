/*
 * Holds an email and password pair as submitted for sign-in.
 */
namespace Studio.Entities.Authenticate
{
    public class LoginModel
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
