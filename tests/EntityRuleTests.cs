/*
 * Checks the validation rules and JSON shape of data classes shared with the server by building
 * instances and asserting on the outcome. Each test stands alone and needs neither server nor
 * phone.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Studio.Entities;
using Studio.Entities.Mail;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The rules of the data classes shared with the server.</summary>
    public class EntityRuleTests
    {
        /// <summary>
        /// Runs DataAnnotations validation with validateAllProperties set to true, so range and
        /// format attributes are checked and not only Required. The error list is discarded and
        /// only the pass or fail result is returned.
        /// </summary>
        static bool Valid(object model) => Validator.TryValidateObject(model, new ValidationContext(model), new List<ValidationResult>(), true);

        [Fact]
        public void ACreditNeedsAPositiveAmountAndAnItemItsCategory()
        {
            Assert.True(Valid(new CustomerCreditBindingModel { CardId = 3, Amount = 10m }));
            Assert.False(Valid(new CustomerCreditBindingModel { CardId = 3 }));
            Assert.False(Valid(new CustomerCreditBindingModel { CardId = 3, Amount = -5m }));
            Assert.True(Valid(new InventoryMetadata { CategoryId = 2, Name = "Salad" }));
            Assert.False(Valid(new InventoryMetadata { Name = "Salad" }));
        }

        [Fact]
        public void AReceiptIsItsOwnMailAndATaskLocationKeysItsTask()
        {
            Assert.NotEqual(MailType.InternalTeamMessage, new Email(MailType.Receipt).MailType);
            Assert.NotEqual(new Email(MailType.InternalTeamMessage).TemplateId, new Email(MailType.Receipt).TemplateId);
            var link = JsonConvert.DeserializeObject<DriverTaskLocation>("{\"DriverTaskId\":5,\"LocationId\":12,\"DriverTask\":{\"Id\":5}}");
            Assert.Equal(link.DriverTask.Id, link.DriverTaskId);
        }
    }
}
