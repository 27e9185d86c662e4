/*
 * Serves app data from the Sylanex database: the stored page list and key/value properties whose
 * row Id is the integer value of an AppProperty. Every member opens its own DataAccessHelpers,
 * does one read or write, and closes it before returning, so no connection stays open between
 * calls.
 */
using System.Collections.Generic;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Standard.Services
{
    public class DatabaseService : IDatabaseService
    {
        public List<Pages> Pages
        {
            get
            {
                List<Pages> output = new List<Pages>();
                var helper = new DataAccessHelpers<Pages>(DatabaseOption.Sylanex);
                output = helper.GetList();
                helper.Close();

                return output;
            }
        }

        /// <summary>
        /// Signed in means a stored access token row exists and holds non-blank text; a row with only
        /// whitespace counts as signed out.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                var helper = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
                var accessToken = helper.GetItemByQuery(c => c.Id == (int)Sylanex.Mobile.Standard.SDK.Models.Enums.AppProperty.AccessToken);
                helper.Close();

                return accessToken != null && !string.IsNullOrWhiteSpace(accessToken.Value);
            }
        }

        /// <summary>
        /// Returns the stored text, or an empty string when no row exists, so a missing property
        /// and an empty stored value look the same to callers.
        /// </summary>
        public string Get(AppProperty property)
        {
            var helper = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            var prop = helper.GetItemByQuery(c => c.Id == (int)property);
            helper.Close();

            return prop != null ? prop.Value : "";
        }

        /// <summary>
        /// The row Id doubles as the lookup key, so this updates the property's existing row or
        /// inserts one when none exists.
        /// </summary>
        public void Set(AppProperty property, string value)
        {
            var helper = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            helper.Update(new DatabaseProperty { Id = (int)property, Value = value }, p => p.Id == (int)property);
            helper.Close();
        }
    }
}
