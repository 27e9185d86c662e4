/*
 * An xUnit theory checks that CardTypeInfo.GetCardType turns a card number string into a
 * CreditCardType, including the cases that must come back as Invalid.
 */
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Xunit;

namespace Studio.Tests
{
    public class SdkTests
    {
        /// <summary>
        /// Each InlineData row is one run, so a failing case shows up on its own. The Invalid rows
        /// are a one-digit-short VISA or AmericanExpress number, a 2721 prefix next to an accepted
        /// 2223, an unknown prefix and a stray letter. A spaced VISA number must still pass.
        /// </summary>
        [Theory]
        [InlineData("4111111111111111", CreditCardType.VISA)]
        [InlineData("4222222222222", CreditCardType.VISA)]
        [InlineData("4111 1111 1111 1111", CreditCardType.VISA)]
        [InlineData("5555555555554444", CreditCardType.MasterCard)]
        [InlineData("2223003122003222", CreditCardType.MasterCard)]
        [InlineData("378282246310005", CreditCardType.AmericanExpress)]
        [InlineData("341111111111111", CreditCardType.AmericanExpress)]
        [InlineData("6011111111111117", CreditCardType.Discover)]
        [InlineData("6445644564456445", CreditCardType.Discover)]
        [InlineData("36227206271667", CreditCardType.DinersClub)]
        [InlineData("30569309025904", CreditCardType.DinersClub)]
        [InlineData("3566002020360505", CreditCardType.JCB)]
        [InlineData("", CreditCardType.Invalid)]
        [InlineData(null, CreditCardType.Invalid)]
        [InlineData("411111111111111", CreditCardType.Invalid)]
        [InlineData("37828224631000", CreditCardType.Invalid)]
        [InlineData("2721000000000000", CreditCardType.Invalid)]
        [InlineData("1234567890123456", CreditCardType.Invalid)]
        [InlineData("41111111111111a1", CreditCardType.Invalid)]
        public void CardTypeComesFromTheIssuersPrefixAndLength(string number, CreditCardType expected)
        {
            // Null and empty input are expected to return Invalid, not throw.
            Assert.Equal(expected, CardTypeInfo.GetCardType(number));
        }
    }
}
