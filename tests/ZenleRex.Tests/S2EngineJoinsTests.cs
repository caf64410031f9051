using System.Collections.Generic;
using System.Collections.Specialized;
using App.Setup;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    // The engine members GX reaches under 004's names (IK, GK) and 002's Saskatchewan view (004's AK) with its file sets.
    public class S2EngineJoinsTests
    {
        /// <summary>
        /// HasSpouse follows MaritalStatus: "2" gives a spouse and "5" does not, so a return can be
        /// linked only while the status allows a spouse.
        /// </summary>
        [Fact]
        public void OnlyAMarriedOrCommonLawReturnCanBeLinked()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "MaritalStatus", "2");
            Assert.True(mgr.HasSpouse);
            mgr.SetData("UserInfo", "MaritalStatus", "5");
            Assert.False(mgr.HasSpouse);
            mgr.Close();
        }

        [Fact]
        public void TitleShowsTheFileTheReturnWasOpenedFrom()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "FirstName", "Lena");
            mgr.SetData("UserInfo", "LastName", "Okafor");
            mgr.AddFileToHistory("/tmp/lena.zr21");
            Assert.Equal("/tmp/lena.zr21", mgr.FileFromHistory(mgr.ReturnName));
            // A name with no file in the history gives an empty string, not null.
            Assert.Equal("", mgr.FileFromHistory("Nobody Here"));
            mgr.RemoveFileFromHistory();
            mgr.Close();
        }

        [Fact]
        public void RentalCopyThatPrintsBringsAllItsPages()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("T776P1", "L9946", 1, 0d);
            mgr.SetData("T776P2", "B11", 1, 0d);
            mgr.SetData("T776P1", "L9946", 0, 12000d);
            StringCollection files = new StringCollection();
            // The count is read from the returned array, so the collection passed in may already
            // hold entries: nine files for the first set, two for the second.
            Assert.Equal(9, new SecondaryFileSet(1, "r1", 0, "a", "b").RegisterFiles(files).Length);
            Assert.Equal(2, new SecondaryFileSet(2, "r2", 1, "a", "b").RegisterFiles(new StringCollection()).Length);
            mgr.Close();
        }

        [Fact]
        public void SaskatchewanViewHidesTwoFormsInStandardMode()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            ProfileSettings view = new ProfileSettings(mgr, null, 850, 1100);
            List<string> names = new List<string>();
            foreach (FileEntry entry in view.Items)
                names.Add(entry.Name);
            // In standard mode "62513" is listed while "62207" and "62216" are left out.
            Assert.Contains("62513", names);
            Assert.DoesNotContain("62207", names);
            Assert.DoesNotContain("62216", names);
            mgr.Close();
        }
    }
}
