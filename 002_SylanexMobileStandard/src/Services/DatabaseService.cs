using System.Collections.Generic;
using System.Linq.Expressions;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Standard.Services
{
    public class DatabaseService : IDatabaseService
    {
        /// <summary>
        /// Each read opens a fresh connection and closes it before returning, so no connection
        /// outlives the call.
        /// </summary>
        public List<Pages> Pages
        {
            get
            {
                List<Pages> output = new List<Pages>();
                var _th = new DataAccessHelpers<Pages>(DatabaseOption.Sylanex);
                output = _th.GetList();
                _th.Close();

                return output;
            }
        }

        /// <summary>
        /// Signed in means a stored access key row exists and holds non-blank text; a row with only
        /// whitespace counts as signed out.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                var _th = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
                var apikey = _th.GetItemByQuery(c => c.Id == (int)Sylanex.Mobile.Standard.SDK.Models.Enums.AppProperty.ApiKey);
                _th.Close();

                return apikey != null && !string.IsNullOrWhiteSpace(apikey.Value);
            }
        }

        public string Get(AppProperty property)
        {
            var _th = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            var prop = _th.GetItemByQuery(c => c.Id == (int)property);
            _th.Close();

            // A missing setting reads as an empty string, so callers cannot tell "never set" from
            // "set to empty".
            return prop != null ? prop.Value : "";
        }

        public void Set(AppProperty property, string value)
        {
            var _th = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            // Inserts the row when no row has this id yet, otherwise overwrites it, so setting a
            // value works on first run too.
            _th.Update(new DatabaseProperty { Id = (int)property, Value = value }, p => p.Id == (int)property);
            _th.Close();
        }
    }
}
