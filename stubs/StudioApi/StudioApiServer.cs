// Stands in for the Studio API server (and, on v1/tokens, for Stripe's card token call): an
// in-memory ASP.NET Core minimal API on 127.0.0.1 that answers every route Studio.Client.Api calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Studio.Entities;
using Studio.Entities.Kiosk;

namespace StudioApi
{
    public sealed class StudioApiServer : IDisposable
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        private readonly WebApplication app;

        public string Url { get; private set; }
        /// <summary>Customer-credit card charges are declined unless this is true.</summary>
        public bool ApproveCharges { get; set; }
        public StudioStore Store { get; } = new StudioStore();

        private StudioApiServer(WebApplication app)
        {
            this.app = app;
        }

        /// <summary>Binds http://127.0.0.1:{port} (0: a free port) and loads seed.json.</summary>
        public static StudioApiServer Start(int port = 0)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));
            var server = new StudioApiServer(builder.Build());
            var seed = Path.Combine(Path.GetDirectoryName(typeof(StudioApiServer).Assembly.Location), "seed.json");
            JsonConvert.PopulateObject(File.ReadAllText(seed), server.Store);
            server.MapRoutes();
            server.app.StartAsync().GetAwaiter().GetResult();
            var address = server.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            server.Url = address.TrimEnd('/') + "/";
            return server;
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }

        private sealed class Call
        {
            public HttpContext Context;
            public string Body;
            public Account Account;
            public User User => Account.User;
            public T Read<T>() => JsonConvert.DeserializeObject<T>(Body);
            public string Route(string name) => (string)Context.Request.RouteValues[name];
            public long RouteLong(string name) => long.Parse(Route(name));
            public string Query(string name) => Context.Request.Query[name];
        }

        /// <summary>Thrown by a route to answer with an error status.</summary>
        private sealed class Reply : Exception
        {
            public readonly int Status;
            public readonly object Body;
            public Reply(int status, object body) { Status = status; Body = body; }
        }

        private static Reply Fail(int status, string message) => new Reply(status, new { Message = message });

        private static T Found<T>(T row, string what) where T : class => row ?? throw Fail(404, what + " not found");

        private static T Clone<T>(T row) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(row, JsonSettings));

        /// <summary>Registers a route; its handler runs under the store's lock. signedIn routes answer
        /// 401 without a valid bearer token.</summary>
        private void On(string method, string pattern, bool signedIn, Func<Call, object> handler)
        {
            app.MapMethods(pattern, new[] { method }, (RequestDelegate)(async context =>
            {
                var call = new Call { Context = context, Body = await new StreamReader(context.Request.Body).ReadToEndAsync() };
                int status = 200;
                object result;
                string json;
                lock (Store)
                {
                    var auth = context.Request.Headers.Authorization.ToString();
                    if (auth.StartsWith("Bearer ") && Store.AccessTokens.TryGetValue(auth.Substring(7), out var userId))
                    {
                        call.Account = Store.Accounts.FirstOrDefault(a => a.User.Id == userId && a.User.Active);
                    }
                    Store.Requests.Add(new LoggedRequest
                    {
                        Method = context.Request.Method, Path = context.Request.Path + context.Request.QueryString,
                        ApiVersion = context.Request.Headers[Studio.Core.Versioning.HeaderName], UserId = call.Account?.User.Id
                    });
                    try
                    {
                        if (signedIn && call.Account == null)
                        {
                            throw Fail(401, "Authorization has been denied for this request.");
                        }
                        result = handler(call);
                    }
                    catch (Reply r)
                    {
                        status = r.Status;
                        result = r.Body;
                    }
                    catch (Exception e) when (e is JsonException || e is FormatException || e is ArgumentException || e is OverflowException)
                    {
                        status = 400;
                        result = new { Message = e.Message };
                    }
                    json = JsonConvert.SerializeObject(result, JsonSettings);
                }
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.WriteAsync(json);
            }));
        }

        private void MapRoutes()
        {
            // Stripe.net joins its api base and "/v1/..." so a base with a trailing slash gives "//".
            app.Use((context, next) =>
            {
                context.Request.Path = new PathString(Regex.Replace(context.Request.Path.Value ?? "", "/{2,}", "/"));
                return next(context);
            });
            app.UseRouting();
            MapAccount();
            MapPayments();
            MapDevicesAndKiosk();
            MapInventoryAndDriver();
            MapHealthAndFood();
            MapStripe();
        }

        private object IssueTokens(Account account)
        {
            var access = Guid.NewGuid().ToString("N");
            var refresh = Guid.NewGuid().ToString("N");
            Store.AccessTokens[access] = account.User.Id;
            Store.RefreshTokens[refresh] = account.User.Id;
            var user = account.User;
            var location = Store.Locations.FirstOrDefault(l => l.Id == user.LocationId);
            return new
            {
                access_token = access, token_type = "bearer", expires_in = 86399, refresh_token = refresh,
                userName = user.Email, UserId = user.Id.ToString(), user.FirstName, user.LastName,
                CompanyId = user.CompanyId?.ToString(), PartnerId = location?.PartnerId.ToString(), UserRole = user.Role
            };
        }

        private void MapAccount()
        {
            On("POST", "Token", false, call =>
            {
                var form = QueryHelpers.ParseQuery(call.Body);
                string Field(string name) => form.TryGetValue(name, out var v) ? v.ToString() : null;
                Account account;
                switch (Field("grant_type"))
                {
                    case "password":
                        account = Store.Accounts.FirstOrDefault(a => string.Equals(a.User.Email, Field("username"), StringComparison.OrdinalIgnoreCase) && a.Password == Field("password"));
                        break;
                    case "refresh_token":
                        var refresh = Field("refresh_token") ?? "";
                        account = Store.RefreshTokens.TryGetValue(refresh, out var id) ? Store.Accounts.FirstOrDefault(a => a.User.Id == id) : null;
                        Store.RefreshTokens.Remove(refresh);
                        break;
                    default:
                        throw new Reply(400, new { error = "unsupported_grant_type" });
                }
                if (account == null)
                {
                    throw new Reply(400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
                }
                if (!account.User.Active)
                {
                    throw new Reply(401, new { error = "access_denied", error_description = "The account is disabled." });
                }
                return IssueTokens(account);
            });
            On("POST", "Account/Register", false, call =>
            {
                var body = call.Read<JObject>();
                var email = (string)body["Email"];
                var password = (string)body["Password"];
                if (string.IsNullOrWhiteSpace(email) || !email.Contains("@") || password == null || password.Length < 6 || password != (string)body["ConfirmPassword"])
                {
                    throw Fail(400, "The request is invalid.");
                }
                if (Store.Accounts.Any(a => string.Equals(a.User.Email, email, StringComparison.OrdinalIgnoreCase)))
                {
                    throw Fail(409, "A user with this e-mail already exists.");
                }
                var user = new User { Id = Store.NextId(), FirstName = (string)body["FirstName"], LastName = (string)body["LastName"], Email = email, Active = true, DateCreated = DateTimeOffset.Now };
                user.FullName = $"{user.FirstName} {user.LastName}";
                Store.Accounts.Add(new Account { User = user, Password = password });
                return user.Id;
            });
            On("GET", "User", true, call => call.User);
            On("GET", "image/{id}", true, call =>
            {
                var image = Found(Store.Images.FirstOrDefault(i => i.Id == Guid.Parse(call.Route("id"))), "Image");
                return new { ImageData = image.Data, image.MimeType };
            });
            On("GET", "Announcement", false, call =>
            {
                var platform = (Platform)Enum.Parse(typeof(Platform), call.Query("platform"), true);
                return Found(Store.Announcements.Where(a => a.Platform == platform).OrderByDescending(a => a.DateCreated).FirstOrDefault(), "Announcement");
            });
            On("GET", "companies", true, call => Store.Companies.Where(c => c.Active));
            On("POST", "bindcompany", true, call =>
            {
                var binding = call.Read<UserCompanyBindingRequest>();
                var user = Found(Store.Accounts.FirstOrDefault(a => a.User.Id == binding.UserId), "User").User;
                Found(Store.Companies.FirstOrDefault(c => c.Id == binding.CompanyId), "Company");
                binding.DateRequested = DateTimeOffset.Now;
                user.CompanyId = binding.CompanyId;
                user.LocationId = binding.LocationId ?? user.LocationId;
                Store.CompanyBindings.Add(binding);
                return binding;
            });
            On("GET", "Transaction/{id}", true, call => Found(Store.Transactions.FirstOrDefault(t => t.Id == call.RouteLong("id") && t.UserId == call.User.Id), "Transaction"));
            On("POST", "RequestRefund", true, call =>
            {
                var request = call.Read<RefundRequest>();
                Found(Store.Transactions.FirstOrDefault(t => t.Id == request.TransactionId && t.UserId == call.User.Id), "Transaction");
                Enum.Parse(typeof(RefundType), request.RefundType ?? "");
                request.UserId = call.User.Id;
                request.DateRequested = DateTimeOffset.Now;
                Store.RefundRequests.Add(request);
                return true;
            });
        }

        private bool ActiveCoupon(Coupon c, long locationId) =>
            c.IsActive && c.StartDate <= DateTimeOffset.Now && (c.EndDate == null || c.EndDate > DateTimeOffset.Now)
            && (c.LocationIds == null || c.LocationIds.Count == 0 || c.LocationIds.Contains(locationId));

        /// <summary>A coupon whose UsageAmount the user (or card) has reached is not offered again.</summary>
        private bool UsedUp(Coupon c, Func<CouponApplied, bool> by) =>
            c.UsageAmount.HasValue && Store.AppliedCoupons.Where(a => a.CouponId == c.Id && by(a)).Sum(a => a.UsageCount) >= c.UsageAmount.Value;

        private static bool ForEveryone(Coupon c) => c.UserIds == null || c.UserIds.Count == 0;

        private void MapPayments()
        {
            On("GET", "CreditCards", true, call => Store.CreditCards.Where(c => c.UserId == call.User.Id));
            On("POST", "CreditCard", true, call =>
            {
                var card = call.Read<CreditCard>();
                card.Id = Store.NextId();
                card.UserId = call.User.Id;
                card.DateCreated = card.DateUpdated = DateTimeOffset.Now;
                Store.CreditCards.Add(card);
                return card;
            });
            On("DELETE", "CreditCard", true, call =>
            {
                var id = call.Read<long>();
                return Store.CreditCards.RemoveAll(c => c.Id == id && c.UserId == call.User.Id) > 0;
            });
            On("GET", "CustomerCredits", true, call => Store.CustomerCredits.Where(c => c.UserId == call.User.Id && c.IsActive));
            On("GET", "CustomerCredit", true, call =>
            {
                if (call.Query("id") != null)
                {
                    var sku = Guid.Parse(call.Query("id"));
                    return Found(Store.CustomerCredits.FirstOrDefault(c => c.SKU == sku && c.IsActive), "Credit");
                }
                var type = (CreditType)int.Parse(call.Query("CreditType"));
                return Store.CustomerCredits.Where(c => c.CreditType == type && c.IsActive);
            });
            On("POST", "customercredit", true, call =>
            {
                var model = call.Read<CustomerCreditBindingModel>();
                var card = Found(Store.CreditCards.FirstOrDefault(c => c.Id == model.CardId && c.UserId == call.User.Id), "Card");
                if (model.Amount <= 0)
                {
                    throw Fail(400, "The amount must be positive.");
                }
                var result = new MerchantResult
                {
                    IsApproved = ApproveCharges, Status = ApproveCharges ? "Approved" : "Declined", Amount = model.Amount,
                    ErrorMessage = ApproveCharges ? null : "The card was declined.", Last4Digits = card.Last4,
                    CardType = card.Type.ToString(), PaymentDate = DateTimeOffset.Now, CardFingerprint = card.Fingerprint
                };
                Store.Charges.Add(result);
                CustomerCredit credit = null;
                if (ApproveCharges)
                {
                    credit = new CustomerCredit
                    {
                        Id = Store.NextId(), UserId = call.User.Id, SKU = Guid.NewGuid(), Description = "Credit purchase", Amount = model.Amount,
                        DateCreated = DateTimeOffset.Now, CreatedBy = call.User.Id, CreditType = CreditType.User_Credit, FirstName = call.User.FirstName
                    };
                    Store.CustomerCredits.Add(credit);
                    result.InvoiceNum = credit.Id.ToString();
                }
                return new CustomerCreditResponseBindingModel { Credit = credit, Result = result };
            });
            On("GET", "coupon/GetCouponFromUserId/{userId}", true, call =>
            {
                var userId = call.RouteLong("userId");
                return Store.Coupons.Where(c => c.IsActive && c.UserIds != null && c.UserIds.Contains(userId) && !UsedUp(c, a => a.UserId == userId));
            });
            On("GET", "coupon/GetCouponFromLocationId/{locationId}", true, call => Store.Coupons.Where(c => ActiveCoupon(c, call.RouteLong("locationId"))));
            On("GET", "coupon/GetCoupon/{code}/{locationId}/{userId}", true, call =>
            {
                var userId = call.RouteLong("userId");
                return Found(Store.Coupons.FirstOrDefault(c => string.Equals(c.Code, call.Route("code"), StringComparison.OrdinalIgnoreCase)
                    && ActiveCoupon(c, call.RouteLong("locationId")) && (ForEveryone(c) || c.UserIds.Contains(userId)) && !UsedUp(c, a => a.UserId == userId)), "Coupon");
            });
            On("GET", "coupon/GetCoupon/{code}/{locationId}/{last4}/{first4}", true, call =>
                Found(Store.Coupons.FirstOrDefault(c => string.Equals(c.Code, call.Route("code"), StringComparison.OrdinalIgnoreCase)
                    && ActiveCoupon(c, call.RouteLong("locationId")) && ForEveryone(c) && !UsedUp(c, a => a.Last4Digits == call.Route("last4") && a.First4Digits == call.Route("first4"))), "Coupon"));
            On("GET", "coupon/GetCouponFromCreditCard/{locationId}/{last4}/{first4}", true, call =>
                Store.Coupons.Where(c => ActiveCoupon(c, call.RouteLong("locationId")) && ForEveryone(c)
                    && !UsedUp(c, a => a.Last4Digits == call.Route("last4") && a.First4Digits == call.Route("first4"))));
            On("POST", "coupon/AppliedCoupons", true, call =>
            {
                var applied = call.Read<List<CouponApplied>>();
                applied.ForEach(a => a.Id = Store.NextId());
                Store.AppliedCoupons.AddRange(applied);
                return applied;
            });
        }

        private static JToken Field(JObject body, string name) => body.GetValue(name, StringComparison.OrdinalIgnoreCase);

        private void MapDevicesAndKiosk()
        {
            On("POST", "Device", false, call =>
            {
                var device = call.Read<Device>();
                device.Id = Store.NextId();
                device.DateCreated = DateTimeOffset.Now;
                device.LastActive = DateTimeOffset.Now;
                Store.Devices.Add(device);
                return device;
            });
            On("PUT", "Device", false, call =>
            {
                var body = call.Read<JObject>();
                var sent = body.ToObject<Device>();
                var device = Found(Store.Devices.FirstOrDefault(d => d.Id == (long?)(Field(body, "Id") ?? Field(body, "DeviceId"))), "Device");
                device.Token = sent.Token ?? device.Token;
                device.Model = sent.Model ?? device.Model;
                device.AppVersion = sent.AppVersion ?? device.AppVersion;
                device.OsVersion = sent.OsVersion ?? device.OsVersion;
                device.Platform = Field(body, "Platform") != null ? sent.Platform : device.Platform;
                device.UserId = sent.UserId ?? device.UserId;
                device.LastActive = DateTimeOffset.Now;
                return device;
            });
            On("PUT", "EditDeviceUserId", true, call =>
            {
                var body = call.Read<JObject>();
                var device = Found(Store.Devices.FirstOrDefault(d => d.Id == (long?)Field(body, "deviceId")), "Device");
                device.UserId = (long?)Field(body, "userId");
                return device;
            });
            On("PUT", "PushNotificationPermission", false, call =>
            {
                var permission = call.Read<PushNotificationPermission>();
                Found(Store.Devices.FirstOrDefault(d => d.Id == permission.DeviceId), "Device");
                Store.PushPermissions.RemoveAll(p => p.DeviceId == permission.DeviceId && p.PushNotificationType == permission.PushNotificationType);
                Store.PushPermissions.Add(permission);
                return permission;
            });
            On("PUT", "Metric", false, call =>
            {
                var body = call.Read<JObject>();
                var metric = new Metric { Id = Store.NextId(), NotificationId = long.Parse((string)Field(body, "NotificationId")), Triggered = true, Created = DateTimeOffset.Now };
                Store.Metrics.Add(metric);
                return metric;
            });
            On("POST", "ApiInfo", false, call =>
            {
                var model = call.Read<ApiInfoBindingModel>();
                var location = Store.Locations.FirstOrDefault(l => l.Id == model.LocationId);
                if (location == null)
                {
                    return new ApiInfo { Success = false, Reason = "Unknown location" };
                }
                var terminal = new KioskTerminal { Id = Store.NextId(), LocationId = location.Id, SoftwareVersion = model.SoftwareVersion, SoftwareType = model.SoftwareType };
                Store.Terminals.Add(terminal);
                return new ApiInfo
                {
                    Success = true, PartnerId = location.PartnerId, CompanyId = location.CompanyId, LocationId = location.Id, TerminalId = terminal.Id,
                    AppSettings = new Dictionary<string, string> { { "LocationName", location.Name }, { "SoftwareVersion", model.SoftwareVersion } }
                };
            });
            On("GET", "Kiosk", true, call =>
            {
                var terminal = Found(Store.Terminals.FirstOrDefault(t => t.Id == long.Parse(call.Query("id"))), "Terminal");
                terminal.SoftwareVersion = call.Query("SoftwareVersion");
                var location = Store.Locations.First(l => l.Id == terminal.LocationId);
                var stock = Store.LocationServiceInventories.Where(s => s.LocationId == location.Id)
                    .Join(Store.Inventories, s => s.InventoryId, i => i.Id, (s, i) => new { s, i }).ToList();
                return new KioskSystemData
                {
                    Inventory = stock.Select(x => new InventoryForKiosk
                    {
                        Id = x.i.Id, QtyOnHand = x.s.Qty, Barcode = x.i.Barcode, CategoryId = x.i.CategoryId, Description = x.i.Description, ImageId = x.i.ImageId,
                        Price = x.s.Price ?? x.i.Price, ShowInMenu = x.i.VisibleInMenus, Name = x.i.Name, Calories = x.i.Calories, MSRP = x.i.SuggestedRetail, IsActive = x.i.IsActive
                    }).ToList(),
                    Categories = Store.Categories.Where(c => stock.Any(x => x.i.CategoryId == c.Id)).ToList(),
                    Settings = new Dictionary<KioskDatabaseKey, string>
                    {
                        { KioskDatabaseKey.LocationName, location.Name },
                        { KioskDatabaseKey.CompanyName, Store.Companies.FirstOrDefault(c => c.Id == location.CompanyId)?.Name },
                        { KioskDatabaseKey.PartnerId, location.PartnerId.ToString() }
                    },
                    Slots = new List<TerminalSlot>(),
                    ImageRecognitionGroups = stock.SelectMany(x => x.i.ImageRecognitionGroups ?? new List<InventoryImageRecognitionGroup>()).ToList()
                };
            });
            On("POST", "SetMotionDetectMode", true, call =>
            {
                var terminal = Store.Terminals.FirstOrDefault(t => t.Id == long.Parse(call.Query("terminalId")));
                if (terminal != null)
                {
                    terminal.MotionDetection = call.Read<bool>();
                }
                return terminal != null;
            });
            On("POST", "Heartbeat", false, call =>
            {
                var beat = call.Read<HeartbeatBindingModel>();
                Store.Heartbeats.Add(beat);
                var terminal = Store.Terminals.FirstOrDefault(t => t.Id == beat.TerminalId);
                if (terminal != null)
                {
                    terminal.LastHeartbeat = DateTimeOffset.Now;
                }
                return terminal != null;
            });
            On("GET", "BlockedUser/GetBlockedUsersByLocation/{locationId}", true, call => Store.BlockedUsers.Where(b => b.LocationId == call.RouteLong("locationId") && b.IsBlocked));
        }

        /// <summary>An inventory row as a location sells it: the location's price and quantity.</summary>
        private Inventory AtLocation(Inventory inventory, LocationServiceInventory stock)
        {
            var copy = Clone(inventory);
            copy.Price = stock.Price ?? inventory.Price;
            copy.Qty = stock.Qty;
            copy.CategoryName = Store.Categories.FirstOrDefault(c => c.Id == inventory.CategoryId)?.Name;
            return copy;
        }

        private void SaveTaskResult(DriverTaskResult result, long userId)
        {
            result.UpdatedBy = userId;
            result.DateUpdated = DateTimeOffset.Now;
            Store.DriverTaskResults.RemoveAll(r => r.DriverTaskId == result.DriverTaskId && r.LocationServiceMappingId == result.LocationServiceMappingId && r.Day.Date == result.Day.Date);
            Store.DriverTaskResults.Add(result);
        }

        private void MapInventoryAndDriver()
        {
            On("GET", "Inventory/{locationId}/{barcode}", true, call =>
            {
                var found = Store.LocationServiceInventories.Where(s => s.LocationId == call.RouteLong("locationId"))
                    .Join(Store.Inventories.Where(i => i.Barcode == call.Route("barcode")), s => s.InventoryId, i => i.Id, (s, i) => AtLocation(i, s)).FirstOrDefault();
                return Found(found, "Inventory");
            });
            On("GET", "InventoryCategory/{id}", true, call => Found(Store.Categories.FirstOrDefault(c => c.Id == call.RouteLong("id")), "Category"));
            On("GET", "inventories/{locationId}/{serviceId}", true, call =>
                Store.LocationServiceInventories.Where(s => s.LocationId == call.RouteLong("locationId") && s.ServiceId == call.RouteLong("serviceId"))
                    .Join(Store.Inventories, s => s.InventoryId, i => i.Id, (s, i) => AtLocation(i, s)).ToList());
            On("POST", "RequestedInventories", true, call =>
            {
                var requests = call.Read<List<RequestedInventory>>();
                requests.ForEach(r => r.UserId = call.User.Id);
                Store.RequestedInventories.AddRange(requests);
                return requests;
            });
            On("POST", "DriverDelivery", true, call =>
            {
                var delivery = call.Read<DriverDelivery>();
                delivery.UserId = call.User.Id;
                Store.Deliveries.Add(delivery);
                return delivery;
            });
            On("POST", "LocationServiceInventory", true, call =>
            {
                var rows = call.Read<List<LocationServiceInventory>>();
                foreach (var row in rows)
                {
                    row.Updated = DateTimeOffset.Now;
                    row.UpdatedBy = call.User.Id;
                    Store.LocationServiceInventories.RemoveAll(s => s.LocationId == row.LocationId && s.ServiceId == row.ServiceId && s.InventoryId == row.InventoryId);
                    Store.LocationServiceInventories.Add(row);
                }
                return rows;
            });
            On("GET", "Services", true, call =>
            {
                var mapped = Store.LocationServiceMappings.Where(m => m.LocationId == long.Parse(call.Query("locationId")) && m.IsActive).Select(m => m.ServiceId).ToList();
                return Store.Services.Where(s => mapped.Contains(s.Id));
            });
            On("GET", "ServicesModel", true, call =>
            {
                var location = Found(Store.Locations.FirstOrDefault(l => l.Id == long.Parse(call.Query("locationId"))), "Location");
                return new LocationServicesModel
                {
                    LocationName = location.Name,
                    LocationServiceMappingModels = Store.LocationServiceMappings.Where(m => m.LocationId == location.Id && m.IsActive).Select(m =>
                    {
                        var mapping = Clone(m);
                        mapping.Service = Store.Services.FirstOrDefault(s => s.Id == m.ServiceId);
                        var tasks = Store.DriverTasks.Where(t => t.ServiceId == m.ServiceId && !t.IsDisabled).Select(t => new DriverTaskModel(t)
                        {
                            LocationServiceMappingId = m.Id,
                            Complete = Store.DriverTaskResults.Any(r => r.DriverTaskId == t.Id && r.LocationServiceMappingId == m.Id && r.Day.Date == DateTime.Today)
                        });
                        return new LocationServiceMappingModel { LocationServiceMapping = mapping, DriverTaskModels = tasks.ToList() };
                    }).ToList()
                };
            });
            On("POST", "DriverTasks", true, call =>
            {
                SaveTaskResult(call.Read<DriverTaskResult>(), call.User.Id);
                return true;
            });
            On("POST", "DriverTaskList", true, call =>
            {
                call.Read<List<DriverTaskResult>>().ForEach(r => SaveTaskResult(r, call.User.Id));
                return true;
            });
            On("POST", "DriverTasks/CycleCountResult", true, call =>
            {
                // The count replaces the quantity on hand; the discrepancy is the count less the
                // quantity the location had.
                var result = call.Read<CycleCountResult>();
                var mapping = Found(Store.LocationServiceMappings.FirstOrDefault(m => m.Id == result.LocationServiceMappingId), "Mapping");
                var stock = Store.LocationServiceInventories.FirstOrDefault(s => s.LocationId == mapping.LocationId && s.ServiceId == mapping.ServiceId && s.InventoryId == result.InventoryId);
                result.Discrepancy = result.ItemCount - (stock?.Qty ?? 0);
                result.UpdatedBy = call.User.Id;
                result.DateUpdated = DateTimeOffset.Now;
                if (stock != null)
                {
                    stock.Qty = result.ItemCount;
                }
                Store.CycleCountResults.Add(result);
                return result;
            });
            On("GET", "CycleCount", true, call =>
            {
                // A product is known by its Guid (the inventory's ImageId).
                var productId = Guid.Parse(call.Query("ProductId"));
                var locationId = long.Parse(call.Query("locationId"));
                return Store.Inventories.Where(i => i.ImageId == productId)
                    .SelectMany(i => Store.LocationServiceInventories.Where(s => s.LocationId == locationId && s.InventoryId == i.Id)
                        .SelectMany(s => Store.DriverTasks.Where(t => t.ServiceId == s.ServiceId && t.TaskType == DriverTaskType.CycleCount))
                        .Select(t => new CycleCountProduct
                        {
                            DriverTaskId = t.Id, InventoryId = i.Id,
                            InventoryModel = new CycleCountInventoryModel { Name = i.Name, Barcode = i.Barcode, HasImage = Store.Images.Any(img => img.Id == productId) }
                        })).ToList();
            });
            On("GET", "DispatchNotes", true, call => Store.DispatchNotes.Where(n => n.Date.ToString("yyyyMMdd") == call.Query("DateValue")));
        }

        private IEnumerable<HealthAndWellnessChallenge> ChallengesOf(User user) =>
            Store.Challenges.Where(c => c.CompanyId == user.CompanyId && (c.LocationId == null || c.LocationId == user.LocationId));

        private List<StepCount> StepsIn(HealthAndWellnessChallenge challenge, long userId) =>
            Store.StepCounts.Where(s => s.UserId == userId && s.ChallengeId == challenge.Id).ToList();

        private ChallengeUserState StateOf(HealthAndWellnessChallenge challenge, long userId)
        {
            var totals = Store.StepCounts.Where(s => s.ChallengeId == challenge.Id).GroupBy(s => s.UserId).ToDictionary(g => g.Key, g => g.Sum(s => s.StepsCount));
            var mine = totals.TryGetValue(userId, out var total) ? total : 0;
            return new ChallengeUserState
            {
                healthAndWellnessChallenge = challenge,
                stepCounts = StepsIn(challenge, userId),
                rank = new ChallengeRank { ChallengeId = challenge.Id, UserId = userId, Rank = 1 + totals.Values.Count(t => t > mine) }
            };
        }

        private ChallengeUserStateLight LightOf(HealthAndWellnessChallenge challenge, long userId)
        {
            var steps = StepsIn(challenge, userId);
            var total = steps.Sum(s => s.StepsCount);
            return new ChallengeUserStateLight
            {
                Name = challenge.Name, StepCounts = steps, Threshold = challenge.Threshold,
                Percent = challenge.Threshold > 0 ? Math.Min(100m, total * 100m / challenge.Threshold.Value) : 0m
            };
        }

        private void MapHealthAndFood()
        {
            On("GET", "FoodPreferences", true, call => Store.FoodPreferences);
            On("POST", "FoodPreferenceAnswer", true, call =>
            {
                foreach (var answer in call.Read<List<FoodPreferenceAnswer>>())
                {
                    answer.UserId = call.User.Id;
                    answer.Id = Store.NextId();
                    Store.FoodPreferenceAnswers.RemoveAll(a => a.UserId == answer.UserId && a.FoodPreferenceId == answer.FoodPreferenceId);
                    Store.FoodPreferenceAnswers.Add(answer);
                }
                return true;
            });
            On("GET", "HealthAndWellnessChallenges", true, call => ChallengesOf(call.User));
            On("GET", "ChallengeUserStates", true, call => ChallengesOf(call.User).Where(c => c.EndDate >= DateTimeOffset.Now).Select(c => StateOf(c, call.User.Id)).ToList());
            On("GET", "ChallengeUserState/histo", true, call => ChallengesOf(call.User).Where(c => c.EndDate < DateTimeOffset.Now).Select(c => StateOf(c, call.User.Id)).ToList());
            On("GET", "HealthAndWellnessReward/{id}", true, call =>
            {
                var challengeId = call.RouteLong("id");
                return Store.Rewards.Where(r => r.ChallengeId == challengeId).OrderBy(r => r.Position).ToList();
            });
            On("GET", "ChallengeUserStateLight/{id}", true, call =>
                new[] { LightOf(Found(ChallengesOf(call.User).FirstOrDefault(c => c.Id == call.RouteLong("id")), "Challenge"), call.User.Id) });
            On("GET", "ChallengeUserStateBindableLight/{id}", true, call =>
            {
                var challenge = Found(ChallengesOf(call.User).FirstOrDefault(c => c.Id == call.RouteLong("id")), "Challenge");
                return new[] { new ChallengeUserStateBindableLight { challengeUserStateLights = new List<ChallengeUserStateLight> { LightOf(challenge, call.User.Id) } } };
            });
            On("GET", "StepCounts", true, call => Store.StepCounts.Where(s => s.UserId == call.User.Id));
            On("POST", "StepCount", true, call =>
            {
                var counts = call.Read<List<StepCount>>();
                foreach (var count in counts)
                {
                    count.UserId = call.User.Id;
                    Store.StepCounts.RemoveAll(s => s.UserId == count.UserId && s.Date.Date == count.Date.Date && s.ChallengeId == count.ChallengeId);
                    Store.StepCounts.Add(count);
                }
                return counts;
            });
        }

        private static bool Luhn(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                sum += i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d;
            }
            return sum % 10 == 0;
        }

        /// <summary>
        /// Only four brands are told apart here. Stripe also reports brands such as JCB, Diners
        /// Club and UnionPay, which this stub gives as "Unknown".
        /// </summary>
        private static string Brand(string number) =>
            number.StartsWith("4") ? "Visa"
            : Regex.IsMatch(number, "^(5[1-5]|2[2-7])") ? "MasterCard"
            : Regex.IsMatch(number, "^3[47]") ? "American Express"
            : Regex.IsMatch(number, "^(6011|65)") ? "Discover" : "Unknown";

        /// <summary>Stripe's POST v1/tokens: a card token for a well-formed, unexpired card, else a
        /// 402 card_error.</summary>
        private void MapStripe()
        {
            On("POST", "v1/tokens", false, call =>
            {
                // Any non-empty key is accepted here. Stripe answers 401 to a key it does not
                // recognise as well as to a missing one.
                if (string.IsNullOrWhiteSpace(call.Context.Request.Headers.Authorization.ToString().Replace("Bearer", "")))
                {
                    throw new Reply(401, new { error = new { type = "invalid_request_error", message = "You did not provide an API key." } });
                }
                var form = QueryHelpers.ParseQuery(call.Body);
                string Field(string name) => form.TryGetValue($"card[{name}]", out var v) ? v.ToString() : "";
                Reply CardError(string code, string param, string message) =>
                    new Reply(402, new { error = new { type = "card_error", code, param, message } });
                var number = Field("number").Replace(" ", "").Replace("-", "");
                if (!Regex.IsMatch(number, "^[0-9]{13,19}$") || !Luhn(number))
                {
                    throw CardError("incorrect_number", "number", "Your card number is incorrect.");
                }
                if (!int.TryParse(Field("exp_month"), out var month) || month < 1 || month > 12)
                {
                    throw CardError("invalid_expiry_month", "exp_month", "Your card's expiration month is invalid.");
                }
                if (!int.TryParse(Field("exp_year"), out var year))
                {
                    throw CardError("invalid_expiry_year", "exp_year", "Your card's expiration year is invalid.");
                }
                year = year < 100 ? year + 2000 : year;
                if (new DateTime(year, month, 1).AddMonths(1) <= DateTime.Today)
                {
                    throw CardError("expired_card", "exp_month", "Your card has expired.");
                }
                if (Field("cvc") != "" && !Regex.IsMatch(Field("cvc"), "^[0-9]{3,4}$"))
                {
                    throw CardError("invalid_cvc", "cvc", "Your card's security code is invalid.");
                }
                // In this stub funding is always "credit", country is always "US" and livemode is
                // always false. Stripe reports the card's real funding type and issuing country,
                // and its livemode follows the key used.
                var token = JObject.FromObject(new
                {
                    id = "tok_" + Guid.NewGuid().ToString("N").Substring(0, 24), @object = "token", type = "card", livemode = false, used = false,
                    created = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    card = new
                    {
                        id = "card_" + Guid.NewGuid().ToString("N").Substring(0, 24), @object = "card", last4 = number.Substring(number.Length - 4),
                        brand = Brand(number), exp_month = month, exp_year = year, funding = "credit", country = "US"
                    }
                });
                Store.StripeTokens.Add(token);
                return token;
            });
        }

        /// <summary>dotnet run --project stubs/StudioApi -- --port 5080</summary>
        public static void Main(string[] args)
        {
            var index = Array.IndexOf(args, "--port");
            var port = index >= 0 && index + 1 < args.Length ? int.Parse(args[index + 1]) : 5080;
            using (var server = Start(port))
            {
                Console.WriteLine($"Studio API stand-in listening on {server.Url} (Ctrl+C stops it)");
                server.app.Lifetime.ApplicationStopping.WaitHandle.WaitOne();
            }
        }
    }
}
