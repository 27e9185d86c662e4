/*
 * Mirrors a token response. access_token and refresh_token use OAuth 2.0 field names, and the
 * partner, company and user ids arrive as strings.
 */
using Studio.Entities.Roles;

namespace Studio.Entities.Pcl.Authenticate
{
    public class AuthResponse
    {
        public string userName { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string PartnerId { get; set; }
        public string CompanyId { get; set; }
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public SystemRole UserRole { get; set; }
    }
}
