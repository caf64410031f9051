using System;
using System.IO;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class GxEngineTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zr21");
        }

        [Fact]
        public void CopySavedIntoAnotherFileLoadsBackAndCanBeDropped()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "FirstName", "Ann");
            // The SIN is also the key DeleteUser takes below.
            mgr.SetData("UserInfo", "SIN", 46454311);
            mgr.DataCache.UserIncome[0].Line101 = 41000d;
            SQLiteDbDriver own = new SQLiteDbDriver(TempFile());
            mgr.DBDriver = own;
            SQLiteDbDriver copy = new SQLiteDbDriver(TempFile());
            // Only the copy is opened here; the return's own driver is not.
            copy.Open();
            // SaveCopy writes to the copy and leaves DBDriver, and its file, untouched.
            mgr.SaveCopy(copy);
            Assert.Same(own, mgr.DBDriver);
            Assert.Empty(own.ListUsers(null));
            // Closed before the same return is loaded back from the copy.
            mgr.Close();

            UserId user = copy.ListUsers(null)[0];
            TaxEngineManager loaded = TaxApplication.EngineForId(TaxApplication.Load(copy, user));
            Assert.Equal(41000d, loaded.GetValue("UserIncome", "Line101"));
            loaded.Close();

            // Deleting by SIN removes the user and its UserIncome rows.
            copy.DeleteUser(46454311);
            Assert.Empty(copy.ListUsers(null));
            var cmd = copy.Connection.CreateCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM UserIncome";
            // SQLite returns COUNT(*) as a long, hence 0L.
            Assert.Equal(0L, Convert.ToInt64(cmd.ExecuteScalar()));
            copy.Close();
            own.Close();
        }
    }
}
