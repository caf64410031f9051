using System;
using System.IO;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class TaxEngineTests
    {
        private static string NewReturnFile(string password)
        {
            // A GUID file name in the temp directory keeps tests from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zr21");
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "FirstName", "Ann");
            mgr.SetData("UserInfo", "LastName", "Roy");
            mgr.SetData("UserInfo", "SIN", 46454286);
            mgr.DataCache.UserIncome[0].Line101 = 52000.15;
            // With a null password the file is written without one; otherwise it needs that
            // password to open.
            mgr.DBDriver = password == null ? new SQLiteDbDriver(file) : new SQLiteDbDriver(file, password);
            mgr.Save();
            mgr.CloseDb();
            mgr.Close();
            return file;
        }

        [Fact]
        public void NewReturnIsSavedAndLoadedBack()
        {
            string file = NewReturnFile(null);
            SQLiteDbDriver driver = new SQLiteDbDriver(file);
            driver.Open();
            // A freshly written file passes the Enterprise version check.
            SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise);
            UserId user = driver.ListUsers(null)[0];
            Assert.Equal(46454286, user.SIN);

            TaxEngineManager mgr = TaxApplication.EngineForId(TaxApplication.Load(driver, user));
            // Activating by SIN gives the id of the engine just loaded.
            Assert.Equal(mgr.ID, TaxApplication.Activate(user.SIN));
            Assert.Equal("Ann", mgr.GetString("UserInfo", "FirstName"));
            Assert.Equal(52000.15, mgr.GetValue("UserIncome", "Line101"));
            driver.Close();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string file = NewReturnFile("secret");
            // Both opening without a password and opening with the wrong one throw; ThrowsAny
            // accepts whatever exception type the driver raises.
            Assert.ThrowsAny<Exception>(() => new SQLiteDbDriver(file).Open());
            Assert.ThrowsAny<Exception>(() => new SQLiteDbDriver(file, "guess").Open());
            SQLiteDbDriver driver = new SQLiteDbDriver(file, "secret");
            driver.Open();
            Assert.Single(driver.ListUsers(null));
            driver.Close();
        }

        [Fact]
        public void FileOfAnotherSchemaVersionIsRefused()
        {
            string file = NewReturnFile(null);
            SQLiteDbDriver driver = new SQLiteDbDriver(file);
            driver.Open();
            var cmd = driver.Connection.CreateCommand();
            // The stored major version is rewritten to 11.
            cmd.CommandText = "UPDATE Info SET Value = '11' WHERE Key = 'MajorVersion'";
            cmd.ExecuteNonQuery();
            // The file is reopened so the check reads the changed value.
            driver.Close();
            driver.Open();
            Exception e = Assert.ThrowsAny<Exception>(() => SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise));
            // The refusal message names the file's version as "11.0".
            Assert.Contains("11.0", e.Message);
            driver.Close();
        }
    }
}
