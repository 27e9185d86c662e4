/*
 * Calls each client service against a local server that is started fresh for every test from the
 * same seed data, so the ids, amounts and names asserted here come from that seed. Most tests
 * first call SignIn, which puts the returned tokens into the static BaseService session that the
 * services read. Tests that skip it show which calls work signed out. Some assertions read
 * server.Store directly to check what the server recorded from a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Studio.Client.Api;
using Studio.Client.Api.Exceptions;
using Studio.Entities;
using Xunit;

namespace Studio.Tests
{
    /// <summary>Jobs C1-C12 of the client library against the stand-in Studio API.</summary>
    public class ClientApiJobTests : ClientApiServerTests
    {
        /// <summary>
        /// Id of an image in the seed data; C12 compares what the client returns with the bytes the
        /// server holds under this id.
        /// </summary>
        private static readonly Guid AnaImage = Guid.Parse("6f1c2a7e-3b4d-4c5e-9a8b-1d2e3f405060");

        [Fact]
        public async Task C1_LogInAndRefreshTheToken()
        {
            var auth = new AuthenticateService();
            // Login takes the subdomain, email and password and returns user fields alongside both
            // tokens; no earlier SignIn is needed.
            var login = await auth.Login("bririvex", "ana@example.com", "Passw0rd!");
            Assert.Equal("1", login.UserId);
            Assert.Equal("Ana", login.FirstName);
            Assert.Equal("ana@example.com", login.userName);
            Assert.False(string.IsNullOrWhiteSpace(login.access_token));

            // Refreshing yields a session for the same user but with a different access token,
            // which the next assertion checks.
            var refreshed = await auth.RefreshAuthToken(login.refresh_token);
            Assert.Equal("1", refreshed.UserId);
            Assert.NotEqual(login.access_token, refreshed.access_token);
            // A refresh token is used once.
            Assert.Null(await auth.RefreshAuthToken(login.refresh_token));
        }

        [Fact]
        public async Task C2_AnnouncementForAPlatformAndVersion()
        {
            // For Android 1.0 the server answers with version 2.0 and its message; the iOS request
            // after it has no answer and surfaces as ApiException rather than null.
            var announcement = await new AnnouncementService().GetAnnouncement(Platform.Android, "1.0");
            Assert.Equal("2.0", announcement.Version);
            Assert.Equal("You can now pay with credits at every market.", announcement.Message);
            await Assert.ThrowsAsync<ApiException>(() => new AnnouncementService().GetAnnouncement(Platform.iOS, "1.0"));
        }

        [Fact]
        public async Task C3_CreditCardsListAddDelete()
        {
            // Card calls need the bearer token that SignIn stores in BaseService.
            await SignIn();
            var cards = new CreditCardService();
            // The seeded account starts with exactly one card, ending 4242.
            Assert.Equal("4242", Assert.Single(await cards.GetAllCreditCardsAsync()).Last4);

            // The request sets no UserId; the server fills it in from the signed-in user, so
            // added.UserId comes back as 1.
            var added = await cards.PostCreditCardAsync(new CreditCard { Last4 = "4444", Type = CreditCardType.MasterCard, Token = "tok_1" });
            Assert.Equal(1, added.UserId);
            Assert.Contains(await cards.GetAllCreditCardsAsync(), c => c.Id == added.Id && c.Last4 == "4444");

            // Delete reports true when it removes the card and false on a second attempt with the
            // same id, without throwing either time.
            Assert.True(await cards.DeleteCreditCardAsync(added.Id));
            Assert.DoesNotContain(await cards.GetAllCreditCardsAsync(), c => c.Id == added.Id);
            Assert.False(await cards.DeleteCreditCardAsync(added.Id));
        }

        [Fact]
        public async Task C4_CustomerCreditsBuyQrCodesAndDriverCodes()
        {
            await SignIn();
            var customerCredits = new CustomerCreditService();
            // The seed holds one customer credit of 5.00 for this user.
            Assert.Equal(5.00m, Assert.Single(await customerCredits.GetAllCustomerCreditAsync()).Amount);
            var card = new CreditCard { Id = 201 };

            // A fresh server declines charges, so the call returns a null credit next to a result
            // whose IsApproved is false.
            var (declinedCredit, declined) = await customerCredits.PostCustomerCreditAsync(card, 10m);
            Assert.Null(declinedCredit);
            Assert.False(declined.IsApproved);

            // Setting the server flag makes the same request get approved.
            server.ApproveCharges = true;
            var (credit, approved) = await customerCredits.PostCustomerCreditAsync(card, 10m);
            Assert.True(approved.IsApproved);
            // The request card carries only Id 201, so the digits 4242 in the result come from the
            // card stored on the server.
            Assert.Equal("4242", approved.Last4Digits);
            Assert.Equal(10m, credit.Amount);
            Assert.Contains(await customerCredits.GetAllCustomerCreditAsync(), c => c.Id == credit.Id);

            var credits = new CreditService();
            // A QR string that still has its prefix resolves to seeded credit 301.
            Assert.Equal(301, (await credits.GetCreditFromQrcode("orb-5d0c6a1e-2f3b-4a4c-8d5e-6f708192a3b4")).Id);
            Assert.Equal(302, Assert.Single(await credits.GetDriverQrCodes()).Id);
        }

        [Fact]
        public async Task C5_CompaniesListAndBindAUser()
        {
            await SignIn();
            var companies = new CompanyService();
            // Companies come back in seed order and are compared by name.
            Assert.Equal(new[] { "Bririvex Foods", "Harbor Works" }, (await companies.GetCompanies()).Select(c => c.Name));

            // Binding returns nothing to check, so its effect is read back through the user
            // profile.
            await companies.PostUserCompanyBinding(new UserCompanyBindingRequest { UserId = 1, CompanyId = 4 });
            Assert.Equal(4, (await new UserService().GetUserAsync()).CompanyId);
        }

        [Fact]
        public async Task C6_CouponsByUserLocationCodeCardAndUsed()
        {
            await SignIn();
            var coupons = new CouponService();
            // For user 1 only coupon 402 is listed, while location 12 offers both 401 and 402.
            Assert.Equal(402, Assert.Single(await coupons.GetUserCoupons(1)).Id);
            Assert.Equal(new long[] { 401, 402 }, (await coupons.GetLocationCoupons(12)).Select(c => c.Id));
            // GetCoupon has two forms: by code, location and user id, or by code, location and two
            // groups of card digits.
            Assert.Equal(402, (await coupons.GetCoupon("ana5", 12, 1)).Id);
            Assert.Equal(401, (await coupons.GetCoupon("SAVE10", 12, "1111", "4000")).Id);
            Assert.Equal(401, Assert.Single(await coupons.GetCreditCardCoupons(12, "1111", "4000")).Id);

            // Recording coupon 401 as used by the card with digits 1111 and 4000 removes it for
            // that card only: that card's list empties and its code lookup now throws, while a
            // card with 2222 still sees the coupon.
            await coupons.PostUsedCoupons(new List<CouponApplied> { new CouponApplied { CouponId = 401, LocationId = 12, Last4Digits = "1111", First4Digits = "4000", UsageCount = 1 } });
            Assert.Empty(await coupons.GetCreditCardCoupons(12, "1111", "4000"));
            await Assert.ThrowsAsync<ApiException>(() => coupons.GetCoupon("SAVE10", 12, "1111", "4000"));
            Assert.Single(await coupons.GetCreditCardCoupons(12, "2222", "4000"));
        }

        [Fact]
        public async Task C7_DevicesRegisterEditLinkAndPushPermission()
        {
            // Devices register without a signed-in user.
            var devices = new DeviceService();
            var device = await devices.PostDeviceAsync(new { Token = "fcm-1", Platform = Platform.Android, Model = "Pixel", AppVersion = "2.0" });
            // The edit sends only Id and AppVersion, and the token set at registration is kept, so
            // omitted fields stay as they were.
            var edited = await devices.EditDeviceAsync(new { device.Id, AppVersion = "2.1" });
            Assert.Equal("2.1", edited.AppVersion);
            Assert.Equal("fcm-1", edited.Token);

            // Turning off credit pushes for the device returns the stored permission and leaves a
            // matching record on the server.
            var permission = await devices.EditAllowPushNotification(new PushNotificationPermission { DeviceId = device.Id, PushNotificationType = PushNotificationType.Credit, IsAllowed = false });
            Assert.False(permission.IsAllowed);
            Assert.Contains(server.Store.PushPermissions, p => p.DeviceId == device.Id && !p.IsAllowed);

            await SignIn();
            // Linking needs a session; both ids are sent as strings, and the device comes back
            // with UserId 1.
            var linked = await devices.EditDeviceUserId(new { deviceId = device.Id.ToString(), userId = "1" });
            Assert.Equal(1, linked.UserId);
        }

        [Fact]
        public async Task C8_KioskActivationStartupMotionHeartbeatBlockedUsers()
        {
            // Activating a terminal at location 12 succeeds and returns its company and
            // TerminalId; an unknown location gives Success false instead of an exception.
            var info = await new ApiInfoService().ActivateMachine(12, "3.1", ProductType.Retail);
            Assert.True(info.Success);
            Assert.Equal(3, info.CompanyId);
            Assert.False((await new ApiInfoService().ActivateMachine(99, "3.1", ProductType.Retail)).Success);

            // Kiosk startup data is fetched as the driver account, using the TerminalId just
            // issued.
            await SignIn("bruno@example.com", "Dr1ver!pass");
            var data = await new KioskService().GetStartupDataForKiosk(info.TerminalId, "3.1");
            // Inventory arrives in id order with its prices, and Settings is keyed by
            // KioskDatabaseKey.
            Assert.Equal(new long[] { 501, 502 }, data.Inventory.Select(i => i.Id));
            Assert.Equal(1.75m, data.Inventory[0].Price);
            Assert.Equal("Bririvex HQ Market", data.Settings[Studio.Entities.Kiosk.KioskDatabaseKey.LocationName]);

            // The call reports success as a bool, and the server's single terminal record reflects
            // the change.
            Assert.True(await new KioskService().SetMotionDetection(info.TerminalId, true));
            Assert.True(server.Store.Terminals.Single().MotionDetection);
            Assert.True(await new HeartbeatService().SendHeartbeat("hw-1", info.TerminalId));
            // A heartbeat for a terminal id the server does not know returns false rather than
            // throwing.
            Assert.False(await new HeartbeatService().SendHeartbeat("hw-1", 99));
            Assert.Equal(601, Assert.Single(await new BlockedUserService().GetLocationBlockedUsers(12)).Id);
        }

        [Fact]
        public async Task C9_InventoryAndDriver()
        {
            // Inventory and driver calls run as the driver account, whose user id is 2, as the
            // requested-inventory record shows below.
            await SignIn("bruno@example.com", "Dr1ver!pass");
            var inventory = new InventoryService();
            // Lookup by location and barcode returns the item with its quantity of 14 at that
            // location.
            var bar = await inventory.GetInventory(12, "012345678905");
            Assert.Equal("Granola Bar", bar.Name);
            Assert.Equal(14, bar.Qty);
            Assert.Equal("Snacks", (await inventory.GetCategory(8)).Name);

            // The server stamps the id of the requesting user on the stored request.
            await inventory.PostRequestInventory(new List<RequestedInventory> { new RequestedInventory { InventoryId = 502, Qty = 5, LocationServiceMappingId = 31 } });
            Assert.Equal(2, server.Store.RequestedInventories.Single().UserId);
            await inventory.PostDelivery(new DriverDelivery { LocationServiceMappingId = 31, Delivered = DateTimeOffset.Now });
            Assert.Equal(31, server.Store.Deliveries.Single().LocationServiceMappingId);
            // Posting a location-service quantity of 30 for item 502 sets what
            // GetLocationInventory then reports for it.
            await inventory.PostLocationServiceInventoriesAsync(new List<LocationServiceInventory> { new LocationServiceInventory { LocationId = 12, ServiceId = 21, InventoryId = 502, Qty = 30 } });
            Assert.Equal(30, (await inventory.GetLocationInventory(12, 21)).Single(i => i.Id == 502).Qty);

            var driver = new DriverLocationService();
            Assert.Equal("Micro Market", Assert.Single(await driver.GetLocationService(12)).Name);
            // Location 12 has one service mapping, and all of its tasks start incomplete.
            var tasks = Assert.Single((await driver.GetLocationServicesModel(12)).LocationServiceMappingModels).DriverTaskModels;
            Assert.All(tasks, t => Assert.False(t.Complete));
            // Task 42 is completed on its own and task 41 through the batch call; after both,
            // every task reads complete.
            await driver.UpdateDriverTaskResult(new DriverTaskResult { DriverTaskId = 42, LocationServiceMappingId = 31, Day = DateTime.Today, Response = "done" });
            await driver.UpdateAllTasks(new List<DriverTaskResult> { new DriverTaskResult { DriverTaskId = 41, LocationServiceMappingId = 31, Day = DateTime.Today } });
            tasks = (await driver.GetLocationServicesModel(12)).LocationServiceMappingModels[0].DriverTaskModels;
            Assert.All(tasks, t => Assert.True(t.Complete));

            // Counting 10 where 14 were on record stores a discrepancy of 10 - 14 = -4 and sets
            // the item's quantity to the counted 10.
            await driver.UpdateDriverCycleCount(new CycleCountResult { DriverTaskId = 41, InventoryId = 501, LocationServiceMappingId = 31, Day = DateTime.Today, ItemCount = 10 });
            Assert.Equal(-4, server.Store.CycleCountResults.Single().Discrepancy);
            Assert.Equal(10, (await inventory.GetInventory(12, "012345678905")).Qty);

            // The count just recorded is found again by product id and location, with its task id
            // and the item's barcode.
            var counted = Assert.Single(await new CycleCountService().GetCycleCountByProduct(Guid.Parse("0b7d3f1e-8a2c-4e6f-b1d3-5a7c9e0f2a4b"), 12));
            Assert.Equal(41, counted.DriverTaskId);
            Assert.Equal("012345678905", counted.InventoryModel.Barcode);
            // Dispatch notes are queried by an integer date key; one key returns a single note and
            // another returns none.
            Assert.Equal("Gate code", Assert.Single(await new DispatchNoteService().GetDispatchNoteByDate(20240603)).Title);
            Assert.Empty(await new DispatchNoteService().GetDispatchNoteByDate(20240604));
        }

        [Fact]
        public async Task C10_FoodPreferencesListAndAnswer()
        {
            await SignIn();
            var food = new FoodPreferenceService();
            // Two food preferences are seeded.
            Assert.Equal(2, (await food.GetFoodPreferencesAsync()).Count);
            // The answer omits UserId; the stored answer gets 1 from the session.
            await food.PostFoodPreferenceAnswer(new List<FoodPreferenceAnswer> { new FoodPreferenceAnswer { FoodPreferenceId = 801, IsSelected = true } });
            var answer = Assert.Single(server.Store.FoodPreferenceAnswers);
            Assert.Equal(1, answer.UserId);
            Assert.True(answer.IsSelected);
        }

        [Fact]
        public async Task C11_HealthAndWellness()
        {
            await SignIn();
            var health = new HealthAndWellnessService();
            // Seed: two challenges, one historic challenge with a single 6000-step entry, one
            // current challenge where the user ranks second, and a reward of 25 for challenge 901.
            Assert.Equal(2, (await health.GetHealthAndWellnessChallengesAsync()).Count);
            Assert.Equal(6000, Assert.Single(Assert.Single(await health.GetHistoricChallengesAsync()).stepCounts).StepsCount);
            Assert.Equal(2, Assert.Single(await health.GetChallengesAsync()).rank.Rank);
            Assert.Equal(25m, (await health.GetChallengeRewardAsync(901)).Amount);

            // Posting 9000 steps for challenge 901 moves the user from rank 2 to rank 1, and the
            // user state then reports a Percent of 9.
            await health.PostStepCountListAsync(new List<StepCount> { new StepCount { Date = DateTime.Today, StepsCount = 9000, ChallengeId = 901 } });
            Assert.Contains(await health.GetStepsCountsByUserAsync(), s => s.StepsCount == 9000);
            Assert.Equal(1, Assert.Single(await health.GetChallengesAsync()).rank.Rank);
            Assert.Equal(9m, (await health.GetChallengeUserStateAsync(901)).Percent);
            // The light state returns one entry, which carries the challenge name.
            Assert.Equal("Spring Steps", Assert.Single((await health.GetChallengeUserStateBindableLightAsync(901)).challengeUserStateLights).Name);
        }

        [Fact]
        public async Task C12_ImageFallsBackToTheApiAndLinkOfAnId()
        {
            // The image is fetched from the API with the session token, and the server logs a
            // request to /image/{id}.
            await SignIn();
            var images = new ImageService();
            var image = await images.GetImage(AnaImage);
            Assert.Equal("image/png", image.MimeType);
            Assert.Equal(server.Store.Images.First(i => i.Id == AnaImage).Data, image.ImageData);
            Assert.Contains(server.Store.Requests, r => r.Path == $"/image/{AnaImage}");
            // The link for an id ends in /images/ plus the id, which is a different path segment
            // from the one fetched above.
            Assert.EndsWith("/images/" + AnaImage, images.GetLinkFromImageId(AnaImage));
        }
    }
}
