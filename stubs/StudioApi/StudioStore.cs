// Stands in for the Studio API server's database: the in-memory rows the stand-in server
// (StudioApiServer) reads and writes, filled from seed.json at start.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace StudioApi
{
    /// <summary>
    /// A user who can sign in: the profile and the password the Token call checks.
    /// A user whose Active is false is refused with 401.
    /// </summary>
    public class Account
    {
        public User User { get; set; }
        public string Password { get; set; }
    }

    public class StoredImage
    {
        public Guid Id { get; set; }
        public string MimeType { get; set; }
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// A kiosk activated at a location (ApiInfo) and what it has reported since.
    /// </summary>
    public class KioskTerminal
    {
        public long Id { get; set; }
        public long LocationId { get; set; }
        public string SoftwareVersion { get; set; }
        public ProductType SoftwareType { get; set; }
        public bool MotionDetection { get; set; }
        public DateTimeOffset? LastHeartbeat { get; set; }
    }

    /// <summary>A request as the server received it: the API version header and the signed-in user.</summary>
    public class LoggedRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public string ApiVersion { get; set; }
        public long? UserId { get; set; }
    }

    public class RefundRequest : RefundRequestBindingModel
    {
        public long UserId { get; set; }
        public DateTimeOffset DateRequested { get; set; }
    }

    public class StudioStore
    {
        private long lastId = 100000;

        public long NextId()
        {
            return ++lastId;
        }

        public List<LoggedRequest> Requests { get; } = new List<LoggedRequest>();
        public List<Account> Accounts { get; } = new List<Account>();
        /// <summary>Access token -> user id, and refresh token -> user id.</summary>
        public Dictionary<string, long> AccessTokens { get; } = new Dictionary<string, long>();
        public Dictionary<string, long> RefreshTokens { get; } = new Dictionary<string, long>();
        public List<StoredImage> Images { get; } = new List<StoredImage>();
        public List<Company> Companies { get; } = new List<Company>();
        public List<UserCompanyBindingRequest> CompanyBindings { get; } = new List<UserCompanyBindingRequest>();
        public List<Location> Locations { get; } = new List<Location>();
        public List<Announcement> Announcements { get; } = new List<Announcement>();
        public List<Transaction> Transactions { get; } = new List<Transaction>();
        public List<RefundRequest> RefundRequests { get; } = new List<RefundRequest>();
        public List<CreditCard> CreditCards { get; } = new List<CreditCard>();
        public List<CustomerCredit> CustomerCredits { get; } = new List<CustomerCredit>();
        /// <summary>Every card charge asked for, approved or declined.</summary>
        public List<MerchantResult> Charges { get; } = new List<MerchantResult>();
        public List<Coupon> Coupons { get; } = new List<Coupon>();
        public List<CouponApplied> AppliedCoupons { get; } = new List<CouponApplied>();
        public List<Device> Devices { get; } = new List<Device>();
        public List<PushNotificationPermission> PushPermissions { get; } = new List<PushNotificationPermission>();
        /// <summary>Notifications reported as opened.</summary>
        public List<Metric> Metrics { get; } = new List<Metric>();
        public List<KioskTerminal> Terminals { get; } = new List<KioskTerminal>();
        public List<HeartbeatBindingModel> Heartbeats { get; } = new List<HeartbeatBindingModel>();
        public List<BlockedUser> BlockedUsers { get; } = new List<BlockedUser>();
        public List<Inventory> Inventories { get; } = new List<Inventory>();
        public List<InventoryCategory> Categories { get; } = new List<InventoryCategory>();
        public List<Service> Services { get; } = new List<Service>();
        public List<LocationServiceMapping> LocationServiceMappings { get; } = new List<LocationServiceMapping>();
        public List<LocationServiceInventory> LocationServiceInventories { get; } = new List<LocationServiceInventory>();
        public List<DriverTask> DriverTasks { get; } = new List<DriverTask>();
        public List<RequestedInventory> RequestedInventories { get; } = new List<RequestedInventory>();
        public List<DriverDelivery> Deliveries { get; } = new List<DriverDelivery>();
        public List<DriverTaskResult> DriverTaskResults { get; } = new List<DriverTaskResult>();
        public List<CycleCountResult> CycleCountResults { get; } = new List<CycleCountResult>();
        public List<DispatchNote> DispatchNotes { get; } = new List<DispatchNote>();
        public List<FoodPreference> FoodPreferences { get; } = new List<FoodPreference>();
        public List<FoodPreferenceAnswer> FoodPreferenceAnswers { get; } = new List<FoodPreferenceAnswer>();
        public List<HealthAndWellnessChallenge> Challenges { get; } = new List<HealthAndWellnessChallenge>();
        public List<HealthAndWellnessReward> Rewards { get; } = new List<HealthAndWellnessReward>();
        public List<StepCount> StepCounts { get; } = new List<StepCount>();
        /// <summary>The card tokens the Stripe stand-in issued.</summary>
        public List<JObject> StripeTokens { get; } = new List<JObject>();
    }
}
