/*
 * Carries a signed-in user's id, first name, role and session and secret keys; company, partner
 * and role are nullable, so any of them may be absent.
 */
using Studio.Entities.Roles;

namespace Studio.Entities.Authenticate
{
    public class LoginResultModel
    {
        public long UserId { get; set; }

        public long? CompanyId { get; set; }

        public string FirstName { get; set; }

        public long? PartnerId { get; set; }

        public SystemRole? Role { get; set; }

        public string SessionKey { get; set; }
        public string SecretKey { get; set; }
    }
}
