extern alias prog;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;
using Xunit;
using TaxOverrideSummary = prog::A.TaxOverrideSummary;

namespace ZenleRex.Tests
{
    public class OtherVersionScreensTests
    {
        [Fact]
        public void TaxOverrideSummary_totals_the_rows_and_writes_an_edited_amount_back_to_the_return()
        {
            TaxEngineManager mgr = new TaxEngineManager(false);
            mgr.SetData("UserIncome", "Line101", 52000);
            // Header row, then one row whose column 6 holds the editable marker (K(271562)).
            string[,] rows = new string[2, 7];
            rows[0, 0] = "Overrides"; rows[0, 1] = "Dérogations"; rows[0, 3] = "UserIncome";
            rows[1, 0] = "Employment"; rows[1, 1] = "Emploi"; rows[1, 2] = "101"; rows[1, 3] = "Line101"; rows[1, 6] = "271562";
            using (TaxOverrideSummary form = new TaxOverrideSummary(mgr, 0, false, rows))
            {
                // The total comes from the return at construction: 52,000 before any edit.
                Assert.Equal(52000d, form.TotalAmount);
                // Only the row with the marker in column 6 gets an editable box.
                TextBox box = AllControls(form).OfType<TextBox>().Single(b => !b.ReadOnly);
                box.Text = "60000";
                // OnLeave is protected, so reflection raises the leave that commits the edit;
                // setting Text alone is not expected to write back.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                Assert.Equal(60000d, mgr.GetValue("UserIncome", "Line101"));
                Assert.Equal(60000d, form.TotalAmount);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }
    }
}
