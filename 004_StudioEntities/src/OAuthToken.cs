namespace Studio.Entities
{
    /// <summary>
    /// A token that a partner's integration holds to call its provider's API.
    /// </summary>
    public class OAuthToken
    {
        public long Id { get; set; }
        public long PartnerId { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }

        public virtual Partner Partner { get; set; }
    }
}
