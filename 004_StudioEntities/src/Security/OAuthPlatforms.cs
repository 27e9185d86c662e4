/*
 * Stores one OAuth platform's endpoints, client credentials and request parameters. The snake_case
 * names match the OAuth 2.0 parameters redirect_uri, response_type, scope and grant_type.
 */
using System;

namespace Studio.Entities.Security
{
    public class OAuthPlatforms
    {
        public Guid Id { get; set; }

        public string AuthorizeURL { get; set; }
        public string Access_TokenURL { get; set; }
        public string ClientId { get; set; }
        public string Secret { get; set; }
        public string redirect_uri { get; set; }
        public string response_type { get; set; }
        public string scope { get; set; }
        public string grant_type { get; set; }
    }
}
