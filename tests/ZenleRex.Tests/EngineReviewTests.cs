using System;
using System.IO;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class EngineReviewTests
    {
        [Fact]
        public void QuebecDataIsLoadedBackWithTheReturn()
        {
            // A fresh file name per run, so runs never read each other's data.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zr21");
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", "que");
            mgr.SetData("UserInfo", "SIN", 46454288);
            // Called after ProvId is set to "que" and before QCDataRep is cast to the Quebec data.
            TaxApplication.CreateProcessor(mgr, mgr.ID);
            TaxQCDataRep qc = (TaxQCDataRep)mgr.QCDataRep;
            qc.RL25.Rows.Add(qc.RL25.NewRow());
            qc.RL25[0].LineD = 321d;
            mgr.DBDriver = new SQLiteDbDriver(file);
            mgr.Save();
            // The database and the engine are both closed before the same file is opened again.
            mgr.CloseDb();
            mgr.Close();

            SQLiteDbDriver driver = new SQLiteDbDriver(file);
            TaxEngineManager loaded = TaxApplication.EngineForId(TaxApplication.Load(driver, driver.ListUsers(null)[0]));
            // The loaded return needs its processors before its Quebec data is read.
            TaxApplication.CreateProcessor(loaded, loaded.ID);
            Assert.Equal(321d, ((TaxQCDataRep)loaded.QCDataRep).RL25[0].LineD);
            driver.Close();
        }
    }
}
