using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.Services;

namespace Sylanex.Mobile.Droid.Local
{
    /// <summary>
    /// Creates the local store's folder and tables before anything reads them. It runs before App
    /// is created, so it points App.DbPath at the folder MainActivity then passes to App.
    /// </summary>
    public static class DatabaseSetup
    {
        public static void Init()
        {
            App.DbPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments, System.Environment.SpecialFolderOption.Create);

            var properties = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            properties.CreateTable();
            properties.Close();

            var pages = new DataAccessHelpers<Pages>(DatabaseOption.Sylanex);
            pages.CreateTable();
            pages.Close();
        }
    }
}
