/*
 * Holds per-user app ids, a client id and secret, app and merchant tokens, and an optional
 * permission id.
 */
namespace Studio.Entities
{
    public partial class LevelUp
    {
        public long UserId { get; set; }
        public int appId { get; set; }
        public int LevelUpAppId { get; set; }
        public string ClientId { get; set; }
        public string Secret { get; set; }
        public string AppToken { get; set; }
        public int? permissionId { get; set; }
        public string MerchantToken { get; set; }
    }
}
