using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using A;
using System.Data;
using App.Setup;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    // Names are the hidden-string ids the forms manager reads: with no string table, "4977" stands for ReadString(4977).
    public class FormsManagerTests
    {
        private class Tab : IItem
        {
            public IItemListener Listener;
            public object Value { get; set; }
            public object Owner { get { return null; } }
            public string Label { get; set; }
            public string Key { get; set; }
            public bool IsVisible { set { } }
            public void Attach(IItemListener listener) { Listener = listener; }
            public void Open() { }
            public void Close() { }
        }

        private class Tabs : IItemContainer
        {
            public List<IItem> Items = new List<IItem>();
            public IItem Find(string key, DocumentWriter writer) { return new Tab { Key = key }; }
            public IItem Find(string key, DocumentWriter[] writers) { return new Tab { Key = key }; }
            public IItem Insert(IItem item) { Items.Add(item); return item; }
            public int Count { get { return Items.Count; } }
            public void SetLocked(bool locked) { }
            public IItem Remove(string key) { IItem item = Items.Find(i => i.Label == key); Items.Remove(item); return item; }
            public IItem Remove(int index) { IItem item = Items[index]; Items.RemoveAt(index); return item; }
            public void Delete(IItem item) { Items.Remove(item); }
            public bool Contains(string key) { return Items.Exists(i => i.Label == key); }
        }


        private class View : DocumentWriter
        {
            public View(ComponentContext context, string path) : base(context, -1, 200, 100, 0f, path, true) { }
            public void Paint(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        private static TaxEngineManager Return(params object[] amounts)
        {
            TaxEngineManager engine = new TaxEngineManager(false);
            for (int i = 0; i < amounts.Length; i += 3)
            {
                string table = (string)amounts[i], column = (string)amounts[i + 1];
                DataTable t = engine.DataCache.Tables[table] ?? engine.DataCache.Tables.Add(table);
                if (!t.Columns.Contains(column))
                    t.Columns.Add(column, typeof(double));
                engine.SetData(table, column, 0, amounts[i + 2]);
            }
            TaxApplication.CurrentEngineManager = engine;
            return engine;
        }

        [Fact]
        public void AmountsChooseThePageSets()
        {
            TaxEngineManager engine = Return("4977", "4984", 250.0, "4997", "5019", 0.005);
            ClientInstallStep step = new ClientInstallStep(engine, new Tabs(), 850, 1100);
            var files = step.GetItemFiles(null);
            Assert.Equal(new[] { "4966", "4977" }, new List<string>(System.Linq.Enumerable.Cast<string>(files)));
            engine.SetData("4997", "5019", 0, 0.0099);
            Assert.True(step.RequiredFiles.Contains("4997"));
        }

        [Fact]
        public void NestedPageSetNeedsBothAmounts()
        {
            TaxEngineManager engine = Return("5547", "5556", 10.0, "5547", "5574", 0.0);
            ServerInstallStep step = new ServerInstallStep(engine, new Tabs(), 850, 1100);
            Assert.True(step.RequiredFiles.Contains("5567"));
            Assert.False(step.RequiredFiles.Contains("5585"));
            Assert.Equal(new[] { "5567" }, new List<string>(System.Linq.Enumerable.Cast<string>(step.GetUpdateFiles(null))));
        }

        [Fact]
        public void ItemLifecycle()
        {
            TaxEngineManager engine = Return();
            Tabs tabs = new Tabs();
            ClientInstallStep step = new ClientInstallStep(engine, tabs, 850, 1100);
            string changed = null;
            step.ItemChanged += (s, name) => changed = name;
            Assert.Null(step.FindItem("nope"));
            FileEntry entry = step.FindItem("4977");
            step.DownloadByName("4977");
            Assert.True(entry.IsActive);
            Tab tab = (Tab)tabs.Items[0];
            Assert.Equal("4977", tab.Label);
            Assert.Same(step, tab.Listener);
            Assert.Contains("4977", AppSession.Current.OB());
            FileEntry.SharedCounter = -1;
            tab.Listener.OnAdded(tab);
            Assert.Equal("4977", changed);
            Assert.Equal("49317" + "4977", AppSession.Current.R);
            step.ClearItem("4977");
            Assert.False(entry.IsActive);
            Assert.DoesNotContain("4977", AppSession.Current.OB());
        }

        // The export rules: a row a line, with a flag column for each section it may go to.
        private static DataTable Rules(params string[] moreSections)
        {
            DataTable rules = new DataTable();
            foreach (string c in new[] { "Form", "RulesCode", "RulesType", "LineID", "Text" })
                rules.Columns.Add(c, typeof(string));
            rules.Columns.Add("SortOrder", typeof(int));
            foreach (string c in new[] { "Print", "SpecialBlankOptionalRow", "SpecialOptionalRow" })
                rules.Columns.Add(c, typeof(bool));
            foreach (string c in moreSections)
                rules.Columns.Add(c, typeof(bool));
            return rules;
        }

        [Fact]
        public void ReportTableForTheReturn()
        {
            TaxEngineManager engine = Return("4977", "4984", 250.0);
            DataTable rules = Rules();
            rules.Rows.Add("4977", "4984", "T", "101", "", 1, true, true, false);
            rules.Rows.Add("4977", "9999", "T", "102", "", 2, true, false, true);
            ReportBuilder report = new ReportBuilder(engine);
            new ClientInstallStep(engine, new Tabs(), 850, 1100).ApplyFiles(new DataSourceDocument(rules), report);
            Assert.Single(report.Tables.Tables);
            DataTable table = report.Tables.Tables["DiscFormSpecialBlankOptionalRow"];
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("101", table.Rows[0]["696"]);
            Assert.Equal("4977", table.Rows[0]["707"]);
        }

        [Fact]
        public void Form21SummaryFollowsItsOwnLines()
        {
            TaxEngineManager engine = Return("21", "21b", 250.0);
            DataTable rules = Rules("SpecialSummary21");
            rules.Rows.Add("21", "21b", "T", "210", "", 1, false, false, false, true);
            ReportBuilder report = new ReportBuilder(engine);
            new ClientInstallStep(engine, new Tabs(), 850, 1100).ApplyFiles(new DataSourceDocument(rules), report);
            Assert.Equal(1, report.Tables.Tables["PropertyFormSpecialSummary21"].Rows.Count);
        }
    
        [Fact]
        public void FederalFormsFollowTheAmounts()
        {
            TaxEngineManager engine = Return("9126", "5006", 250.0, "4805", "9217", 0.005);
            SetupManifest view = new SetupManifest(engine, new Tabs(), 850, 1100);
            var files = view.GetUpdateFiles(new InstallOptions());
            Assert.Equal("4928", files[0]);
            Assert.True(files.Contains("8935"));
            Assert.False(files.Contains("4805"));
            Assert.False(view.GetItemFiles(new InstallOptions()).Contains("8935"));
        }

        [Fact]
        public void PageViewDrawsItsSavedPage()
        {
            string path = Path.Combine(Path.GetTempPath(), "formsmanager-page.drw");
            ICX page = new DocumentWriter.FormPage();
            page.Landscape = true;
            page.Add(new WSX(new ESX(10, 10), new ESX(190, 90), 1.0f));
            page.Save(path);
            View view = new View(Return(), path);
            Assert.True(view.EK);
            using (Bitmap bmp = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    view.Paint(g);
                }
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(10, 30).ToArgb());
            }
        }
    }
}
