/*
 * Entity classes for users, vendors, warehouses and per-warehouse inventory settings, plus weekly
 * report rows and account binding models that are checked through DataAnnotations attributes. Each
 * constructor in this file sets its class's collections to empty HashSets, so a new object can
 * take children before anything is loaded. Properties marked NotMapped are left out of database
 * mapping and hold only what the code building the object puts there. User.CheckPartner builds a
 * query expression rather than running a check. User.SystemRole turns the stored int Role into the
 * enum only when the number names a defined member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using Studio.Entities.Roles;

namespace Studio.Entities
{
    /// <summary>
    /// A person record with links to many features; most members are navigation properties. Some
    /// target types appear more than once (Ticket three times, CustomerCredit three times,
    /// BlockedUser twice), and each such property is a separate set, so adding a ticket to
    /// TicketsAssigned leaves TicketsCompleted unchanged.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Because every collection starts empty, code can call Add on a fresh User without a null
        /// check; assigning a new set through a setter later drops whatever the old one held.
        /// </summary>
        public User()
        {
            Audits = new HashSet<Audit>();
            CustomerMemberships = new HashSet<CustomerMembership>();
            CycleCountResults = new HashSet<CycleCountResult>();
            DriverTaskResults = new HashSet<DriverTaskResult>();
            PicklistRestocks = new HashSet<PicklistRestock>();
            StepCounts = new HashSet<StepCount>();
            Transactions = new HashSet<Transaction>();
            Logins = new HashSet<UserLogin>();
            TicketMessages = new HashSet<TicketMessage>();
            UserRequestSupports = new HashSet<UserRequestSupport>();
            CustomerCredits = new HashSet<CustomerCredit>();
            RequestedInventories = new HashSet<RequestedInventory>();
            SystemUserSettings = new HashSet<SystemUserSetting>();
            PicklistLocks = new HashSet<PicklistLock>();
            PushNotifications = new HashSet<PushNotification>();
            Appointments = new HashSet<Appointment>();
            SalesPersonFor = new HashSet<Location>();
            RatingResults = new HashSet<RatingResult>();
            Devices = new HashSet<Device>();
            LocationServiceInventories = new HashSet<LocationServiceInventory>();
            WarehouseServiceInventories = new HashSet<WarehouseServiceInventory>();
            Services = new HashSet<Service>();
            SalesOrders = new HashSet<SalesOrder>();
            Toureds = new HashSet<Toured>();
            POCForLocations = new HashSet<POCByLocation>();
            CreditCards = new HashSet<CreditCard>();
            CouponReceivers = new HashSet<CouponReceiver>();
            CouponApplieds = new HashSet<CouponApplied>();
            TransactionCanceleds = new HashSet<TransactionCanceled>();
            DriverTasks = new HashSet<DriverTask>();
            BlockedUsers = new HashSet<BlockedUser>();
            TicketsAssigned = new HashSet<Ticket>();
            TicketsCompleted = new HashSet<Ticket>();
            TicketsParticipatingIn = new HashSet<Ticket>();
            UnblockedByUsers = new HashSet<BlockedUser>();
            Sessions = new HashSet<Session>();
            TicketImages = new HashSet<TicketImage>();
            CustomerCreditsCreated = new HashSet<CustomerCredit>();
            CustomerCreditsUpdated = new HashSet<CustomerCredit>();
            DriverDeliveries = new HashSet<DriverDelivery>();
        }

        public long Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Optional; when LocationId is also null, CheckPartner resolves no partner for this user.
        /// </summary>
        public Nullable<long> CompanyId { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// CheckPartner reads this before CompanyId, so the user's own location decides the partner
        /// even when a company is also set.
        /// </summary>
        public Nullable<long> LocationId { get; set; }
        public string TimeZone { get; set; }
        /// <summary>
        /// Stored on its own; nothing in this class derives it from FirstName and LastName.
        /// </summary>
        public string FullName { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Raw role number; SystemRole below returns an enum only for non-negative, defined values
        /// and null for any other value.
        /// </summary>
        public int Role { get; set; }
        public bool CanAccessAllMarkets { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public Nullable<Guid> ImageId { get; set; }
        
        #region ICollections
        
        public virtual ICollection<Audit> Audits { get; set; }
        public virtual ICollection<CustomerMembership> CustomerMemberships { get; set; }
        public virtual ICollection<CycleCountResult> CycleCountResults { get; set; }
        public virtual ICollection<DriverTaskResult> DriverTaskResults { get; set; }
        public virtual ICollection<PicklistRestock> PicklistRestocks { get; set; }
        public virtual ICollection<StepCount> StepCounts { get; set; }
        public virtual ICollection<Transaction> Transactions { get; set; }
        public virtual ICollection<UserLogin> Logins { get; set; }
        /// <summary>
        /// A single reference rather than a collection: a user points to at most one UserSetting,
        /// and that setting's UserId names the user.
        /// </summary>
        public virtual UserSetting UserSetting { get; set; }
        public virtual Company Company { get; set; }
        public virtual Location Location { get; set; }
        public virtual ICollection<TicketMessage> TicketMessages { get; set; }
        public virtual ICollection<UserRequestSupport> UserRequestSupports { get; set; }
        public virtual ICollection<CustomerCredit> CustomerCredits { get; set; }
        public virtual ICollection<RequestedInventory> RequestedInventories { get; set; }
        public virtual ICollection<SystemUserSetting> SystemUserSettings { get; set; }
        public virtual ICollection<PicklistLock> PicklistLocks { get; set; }
        public virtual ICollection<PushNotification> PushNotifications { get; set; }
        public virtual ICollection<Appointment> Appointments { get; set; }
        public virtual ICollection<Location> SalesPersonFor { get; set; }
        public virtual ICollection<RatingResult> RatingResults { get; set; }
        public virtual ICollection<Device> Devices { get; set; }
        public virtual ICollection<LocationServiceInventory> LocationServiceInventories { get; set; }
        public virtual ICollection<WarehouseServiceInventory> WarehouseServiceInventories { get; set; }
        public virtual ICollection<Service> Services { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<Toured> Toureds { get; set; }
        public virtual ICollection<POCByLocation> POCForLocations { get; set; }
        public virtual ICollection<CreditCard> CreditCards { get; set; }
        public virtual ICollection<CouponReceiver> CouponReceivers { get; set; }
        public virtual ICollection<CouponApplied> CouponApplieds { get; set; }
        public virtual ICollection<TransactionCanceled> TransactionCanceleds { get; set; }
        public virtual ICollection<DriverTask> DriverTasks { get; set; }
        public virtual ICollection<BlockedUser> BlockedUsers { get; set; }
        /// <summary>
        /// TicketsAssigned, TicketsCompleted and TicketsParticipatingIn are three independent sets
        /// of the same Ticket type, so one ticket can sit in several of them at once.
        /// </summary>
        public virtual ICollection<Ticket> TicketsAssigned { get; set; }
        public virtual ICollection<Ticket> TicketsCompleted { get; set; }
        public virtual ICollection<Ticket> TicketsParticipatingIn { get; set; }
        /// <summary>
        /// Holds BlockedUser rows like BlockedUsers, but through a different link to this user, so
        /// the two sets are filled independently.
        /// </summary>
        public virtual ICollection<BlockedUser> UnblockedByUsers { get; set; }
        public virtual ICollection<Session> Sessions { get; set; }
        public virtual ICollection<TicketImage> TicketImages { get; set; }
        /// <summary>
        /// CustomerCredits, CustomerCreditsCreated and CustomerCreditsUpdated are distinct links to
        /// CustomerCredit, so one credit can appear in more than one of them.
        /// </summary>
        public virtual ICollection<CustomerCredit> CustomerCreditsCreated { get; set; }
        public virtual ICollection<CustomerCredit> CustomerCreditsUpdated { get; set; }
        public virtual ICollection<DriverDelivery> DriverDeliveries { get; set; }

        #endregion

        /// <summary>
        /// Not stored; stays null unless the code that loads the user fills it in.
        /// </summary>
        [NotMapped]
        public string UserPhotoUrl { get; set; }
        
        /// <summary>
        /// Like PhotoMime below, this is excluded from mapping, so it stays null unless set by
        /// hand; the Obsolete attribute makes the compiler warn wherever it is used.
        /// </summary>
        [NotMapped, Obsolete("Only for backwards compat to the app")]
        public byte[] Photo { get; set; }

        [NotMapped, Obsolete("Only for backwards compat to the app")]
        public string PhotoMime { get; set; }

        /// <summary>
        /// Returns an expression tree instead of a bool, so a LINQ provider can translate it into a
        /// query filter. The user's partner comes from their own Location first, then from the
        /// first Location of their Company, and otherwise is null, which never equals parterId.
        /// Example: a user with no location whose company's first location has PartnerId 7 matches
        /// CheckPartner(7) but not CheckPartner(5).
        /// </summary>
        public static Expression<Func<User, bool>> CheckPartner(long parterId)
        {
            // Each branch is cast to long? so that the nested conditional has one nullable type
            // and the null branch compiles; comparing a long with a null long? gives false.
            return u => parterId == (u.Location != null ? (long?)u.Location.PartnerId : u.Company != null ? (long?)u.Company.Locations.FirstOrDefault().PartnerId : null);
        }
        /// <summary>
        /// Only use this to determine if the role is a system role, not others.
        /// </summary>
        public SystemRole? SystemRole
        {
            // Worked out from Role on every read; there is no setter, so change Role to change
            // this value.
            get
            {
                // The Role >= 0 test runs first, so negative numbers return null without
                // consulting the enum. Example: if 2 is a defined SystemRole member, Role 2
                // returns that member, while Role -1 or any undefined number returns null.
                if (Role >= 0 && Enum.IsDefined(typeof(SystemRole), Role))
                    return (SystemRole)Role;
                else
                    return null;
            }
        }
    }

    /// <summary>
    /// Asks for UserId to be tied to CompanyId and records when it was asked; LocationId is
    /// optional.
    /// </summary>
    public class UserCompanyBindingRequest 
    {
        public DateTimeOffset DateRequested { get; set; }
        public long UserId { get; set; }
        public long CompanyId { get; set; }
        public long? LocationId { get; set; }
    }

    /// <summary>
    /// One row per ISO year and ISO week. Read the two together, because the ISO week-numbering
    /// year can differ from the calendar year: the first days of January can fall in week 52 or 53
    /// of the previous ISO year.
    /// </summary>
    public class UserCreditReload_Result
    {

        public Nullable<int> ISOYear { get; set; }

        public Nullable<int> ISOWeek { get; set; }

        public Nullable<decimal> TotalReloads { get; set; }
    }
    /// <summary>
    /// Weekly percentages for user credit and for credit card, keyed by ISO year and week in the
    /// same way as UserCreditReload_Result; every field is nullable.
    /// </summary>
    public class UserCreditUsage_Result
    {
        public Nullable<int> ISOYear { get; set; }
        public Nullable<int> ISOWeek { get; set; }
        public Nullable<decimal> UserCreditPercentage { get; set; }
        public Nullable<decimal> CreditCardPercentage { get; set; }
    }

    /// <summary>
    /// Pairs a user with a report identified by a Guid; the class holds only those two keys.
    /// </summary>
    public class UserFavoriteReport
    {
        public long UserId { get; set; }
        public Guid ReportId { get; set; }
    }

    /// <summary>
    /// An external sign-in. LoginProvider and ProviderKey together identify the outside account,
    /// and UserId points to the local User it signs into.
    /// </summary>
    public class UserLogin
    {
        public string LoginProvider { get; set; }
        public string ProviderKey { get; set; }
        public long UserId { get; set; }
        public virtual User User { get; set; }
    }

    public class UserRequest
    {
        public UserRequest()
        {
            UserRequestSupports = new HashSet<UserRequestSupport>();
            Tickets = new HashSet<Ticket>();
        }
        public long UserRequestId { get; set; }
        public int CategoryId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public virtual UserRequestCategory UserRequestCategory { get; set; }
        public virtual ICollection<UserRequestSupport> UserRequestSupports { get; set; }
        public virtual ICollection<Ticket> Tickets { get; set; }
    }

    public class UserRequestCategory
    {
        public UserRequestCategory()
        {
            UserRequests = new HashSet<UserRequest>();
            UserRequestSupports = new HashSet<UserRequestSupport>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Three independent visibility flags, one per channel, so a category can be shown on any
        /// mix of them, including none.
        /// </summary>
        public bool IsVisibleOnMobile { get; set; }
        public bool IsVisibleOnWeb { get; set; }
        public bool IsVisibleOnKiosk { get; set; }

        /// <summary>
        /// True to require service selection, false to allow null service.
        /// </summary>
        public bool IsServiceRequired { get; set; }

        public virtual ICollection<UserRequest> UserRequests { get; set; }
        public virtual ICollection<UserRequestSupport> UserRequestSupports { get; set; }
    }

    /// <summary>
    /// Links a user to a request category and, optionally, to one request; UserRequestId may be
    /// null while CategoryId is always set.
    /// </summary>
    public class UserRequestSupport
    {
        public long UserId { get; set; }
        public int CategoryId { get; set; }
        public Nullable<long> UserRequestId { get; set; }
        public virtual UserRequestCategory UserRequestCategory { get; set; }
        public virtual UserRequest UserRequest { get; set; }
        public virtual User User { get; set; }
    }

    /// <summary>
    /// Per-user switches tied to one user through UserId; User reaches it through its single
    /// UserSetting reference.
    /// </summary>
    public class UserSetting
    {
        public long UserId { get; set; }
        public bool AllowPushNotification { get; set; }
        public bool AllowChallengeNotification { get; set; }
        public bool AllowAppToSendData { get; set; }
        public bool AutoChallengeOptin { get; set; }
        public virtual User User { get; set; }
    }

    public class Vendor
    {
        public Vendor()
        {
            Inventories = new HashSet<Inventory>();
        }

        public long Id { get; set; }
        public long CategoryId { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string StateOrProvidence { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// When this vendor was created
        /// </summary>
        public Nullable<System.DateTimeOffset> VendorCreated { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string PointOfContact { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Nullable here, while Warehouse.PartnerId is not, so a vendor can exist without a
        /// partner.
        /// </summary>
        public long? PartnerId { get; set; }

        public virtual Partner Partner { get; set; }
        public virtual VendorCategory VendorCategory { get; set; }
        public virtual ICollection<Inventory> Inventories { get; set; }
    }

    public class VendorCategory
    {
        public VendorCategory()
        {
            this.Vendors = new HashSet<Vendor>();
        }

        public long Id { get; set; }
        public string Name { get; set; }

        public virtual ICollection<Vendor> Vendors { get; set; }
    }

    /// <summary>
    /// A flat record of a quantity for one inventory item under a given sheet, question and
    /// location; it has no navigation properties, so related rows must be looked up by id.
    /// </summary>
    public class VoteOnInventory
    {
        public long SheetId { get; set; }
        public int QuestionId { get; set; }
        public long LocationId { get; set; }
        public long InventoryId { get; set; }
        public int Qty { get; set; }
    }

    public class Warehouse : IAddress
    {
        public Warehouse()
        {
            DeliveryRoutes = new HashSet<DeliveryRoute>();
            WarehouseCategoryOrderings = new HashSet<WarehouseCategoryOrdering>();
            WarehouseServiceInventories = new HashSet<WarehouseServiceInventory>();
            PicklistResets = new HashSet<PicklistReset>();
            SalesOrders = new HashSet<SalesOrder>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Both coordinates are nullable floats, so a warehouse can be saved without a position.
        /// </summary>
        public Nullable<float> Longitude { get; set; }
        public Nullable<float> Latitude { get; set; }
        public string TimeZone { get; set; }
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Required here, unlike Vendor.PartnerId, so every warehouse carries a partner id.
        /// </summary>
        public long PartnerId { get; set; }

        public string StreetAddress { get; set; }

        public string State { get; set; }


        public virtual ICollection<DeliveryRoute> DeliveryRoutes { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual ICollection<WarehouseCategoryOrdering> WarehouseCategoryOrderings { get; set; }
        public virtual ICollection<WarehouseServiceInventory> WarehouseServiceInventories { get; set; }
        public virtual ICollection<PicklistReset> PicklistResets { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }

    /// <summary>
    /// Sort position of one inventory category within one warehouse, identified by the WarehouseId
    /// and CategoryId pair.
    /// </summary>
    public class WarehouseCategoryOrdering
    {
        public long WarehouseId { get; set; }
        public int CategoryId { get; set; }
        public int Order { get; set; }
        public virtual InventoryCategory InventoryCategory { get; set; }
        public virtual Warehouse Warehouse { get; set; }
    }

    /// <summary>
    /// Settings for one inventory item offered by one service at one warehouse. Most values are
    /// nullable so each can be left unset, and the constructor gives two fields starting values
    /// that differ from the C# defaults.
    /// </summary>
    public class WarehouseServiceInventory
    {
        public WarehouseServiceInventory()
        {
            // Without these lines a new object would start with 0 weeks and delivery off, the
            // defaults for int and bool; values set later replace them.
            SalesAverageWeeks = 4;
            DeliveryActive = true;
        }

        public long WarehouseId { get; set; }
        public long ServiceId { get; set; }
        public long InventoryId { get; set; }
        public Nullable<decimal> PriceOverride { get; set; }
        public Nullable<int> Qty { get; set; }
        public Nullable<int> ResetDays { get; set; }
        public Nullable<int> PullbackQty { get; set; }
        public Nullable<int> ResetMax { get; set; }
        public Nullable<decimal> ResetModifier { get; set; }
        public Nullable<decimal> Depreciation { get; set; }
        public Nullable<decimal> AccelerationThreshold { get; set; }
        public Nullable<int> AccelerationQty { get; set; }
        public int SalesAverageWeeks { get; set; }
        /// <summary>
        /// Optional link to another Inventory, reached through TakeResetFromInventory; the unmapped
        /// TakeResetFromName below is not filled from this link by the class itself.
        /// </summary>
        public Nullable<long> TakeResetFromInventoryId { get; set; }
        public RoundingStrategy RoundingStrategy { get; set; }
        public Nullable<int> ResetMin { get; set; }
        public Nullable<bool> VisibleInMenusOverride { get; set; }
        public bool DeliveryActive { get; set; }
        public Nullable<DateTimeOffset> Updated { get; set; }
        /// <summary>
        /// Id of the user who made the last change; the User navigation below is this class's only
        /// link to User.
        /// </summary>
        public Nullable<long> UpdatedBy { get; set; }
        /// <summary>
        /// SalesAverageStartDate and SalesAverageEndDate are DateTime, unlike the DateTimeOffset
        /// Updated, so they carry no offset.
        /// </summary>
        public Nullable<DateTime> SalesAverageStartDate { get; set; }
        public Nullable<DateTime> SalesAverageEndDate { get; set; }
        public bool LockActualToReset { get; set; }

        public virtual Inventory Inventory { get; set; }
        public virtual Service Service { get; set; }
        public virtual Warehouse Warehouse { get; set; }
        public virtual Inventory TakeResetFromInventory { get; set; }
        public virtual User User { get; set; }

        /// <summary>
        /// BasePrice, Name and TakeResetFromName are not mapped, so they stay null on a freshly
        /// loaded row until a caller sets them.
        /// </summary>
        [NotMapped]
        public Nullable<decimal> BasePrice { get; set; }

        [NotMapped]
        public string Name { get; set; }

        [NotMapped]
        public string TakeResetFromName { get; set; }
    }


    /// <summary>
    /// A row of weekly figures: a location, an ISO week and year, a transaction status, a total
    /// amount and a count.
    /// </summary>
    public class WeeklyBreakdown_Result
    {
        public Nullable<int> ISOWeek { get; set; }
        public Nullable<int> ISOYear { get; set; }
        public long LocationId { get; set; }
        public string LocationName { get; set; }
        public Nullable<int> TransactionStatus { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<int> Count { get; set; }
    }



    /// <summary>
    /// Each Required field fails validation when it is missing, and the Display name is what fills
    /// {0} in the StringLength messages below.
    /// </summary>
    public class AddExternalLoginBindingModel
    {
        [Required]
        [Display(Name = "External access token")]
        public string ExternalAccessToken { get; set; }
    }

    public class ChangePasswordBindingModel
    {
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Current password")]
        public string OldPassword { get; set; }

        /// <summary>
        /// In the message, {0} is the display name and {2} the minimum length, so a 5-character
        /// value reports "The New password must be at least 6 characters long."; a value over 100
        /// characters fails with the same text.
        /// </summary>
        [Required]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        public string ConfirmPassword { get; set; }
    }

    public class RegisterBindingModel
    {
        [Required]
        [Display(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// The same 6-to-100 character rule as ChangePasswordBindingModel.NewPassword.
        /// </summary>
        [Required]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        public string ConfirmPassword { get; set; }
    }

    public class RegisterExternalBindingModel
    {
        [Required]
        [Display(Name = "Email")]
        public string Email { get; set; }
    }

    /// <summary>
    /// Identifies one external login by the same LoginProvider and ProviderKey pair that UserLogin
    /// stores.
    /// </summary>
    public class RemoveLoginBindingModel
    {
        [Required]
        [Display(Name = "Login provider")]
        public string LoginProvider { get; set; }

        [Required]
        [Display(Name = "Provider key")]
        public string ProviderKey { get; set; }
    }

    public class SetPasswordBindingModel
    {
        [Required]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        public string ConfirmPassword { get; set; }
    }
}
