/*
 * Shows a list of predefined values for one field of a form and writes the chosen value into that
 * field through CurrentEngineManager.SetData. The constructor that takes a kind stores the form,
 * field, row and kind, then fills the list for that kind. OnOkClicked later reads the same stored
 * values to decide which SetData overload to call and how to extract the value. The window is
 * hidden after every call to OnOkClicked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace A
{
	/// <summary>
	/// Tool window listing predefined values for one field of an open form; choosing one and
	/// confirming writes it back through TaxApplication.PK.BU.
	/// </summary>
	public class VN : Form
	{
		private IContainer components;
		private GroupBox groupBox;
		private L buttonPanel;
		private ListBox listBox;
		private string formName;
		private string fieldName;
		private int rowIndex;
		/// <summary>
		/// Set once in the constructor; it decides both how the list is filled and how the selected
		/// item is parsed.
		/// </summary>
		private ListSelectionType listKind;

		public VN()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A row of -1 means a plain field rather than a field row. Only ListSelectionType.TPS and ListSelectionType.NAICS fill the
		/// list; any other kind leaves it empty.
		/// </summary>
		public VN(ListSelectionType kind, string form, string field, int row)
		{
			this.InitializeComponent();
			this.formName = form;
			this.fieldName = field;
			this.rowIndex = row;
			this.listKind = kind;
			this.listBox.Items.Clear();

			switch (this.listKind)
			{
				case ListSelectionType.TPS:
					// OnOkClicked matches this leading entry and turns it into an empty string, so
					// choosing it clears the field.
					this.listBox.Items.Add(KE.K(469926));
					if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
					{
						this.listBox.Items.AddRange(KX.Z);
					}
					else
					{
						this.listBox.Items.AddRange(KX.V);
					}
					break;
				case ListSelectionType.NAICS:
					this.listBox.Items.AddRange(RuleItems);
					break;
			}
		}

        /// <summary>
        /// Each string joins two KE.K fragments, the row's code column and a description column
        /// chosen by form language. The j guard and the trailing loop keep the array exactly as
        /// long as the row count.
        /// </summary>
        string[] RuleItems
        {
            get
            {
                var columnName = KE.K(469935);
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                {
                    columnName = KE.K(469950);
                }

                DataTable dtRule = TaxFormProcessor.GetNAICStable("T5013");
                var rows = dtRule.Rows.Count;

                var fRuleItems = new string[rows];

                var j = 0;
                foreach (DataRow rRule in dtRule.Rows)
                {
                    if (j >= rows)
                    {
                        break;
                    }

                    fRuleItems[j] = KE.K(469965) + rRule[KE.K(469984)].ToString() + KE.K(469993) + rRule[columnName].ToString();
                    j++;
                }

                for (var i = j; i < rows; i++)
                {
                    fRuleItems[i] = "";
                }
                return fRuleItems;
            }
        }

		private void OnOkClicked(object sender, EventArgs e)
		{
			// With nothing selected, the window hides and no data is written.
			if (this.listBox.SelectedIndex == -1)
			{
				this.Hide();
				return;
			}

			switch (this.listKind)
			{
				case ListSelectionType.TPS:
					var s = this.listBox.SelectedItem.ToString();
					if (s.Equals(KE.K(469926)))
					{
						s = "";
					}

					// A row of -1 selects the SetData overload without a row index.
					if (this.rowIndex == -1)
					{
						TaxApplication.CurrentEngineManager.SetData(this.formName, this.fieldName, s);
					}
					else
					{
						TaxApplication.CurrentEngineManager.SetData(this.formName, this.fieldName, this.rowIndex, s);
					}
					break;
				case ListSelectionType.NAICS:
					var s2 = this.listBox.SelectedItem.ToString();
					// Items without this fragment are dismissed unchanged. Otherwise the value is
					// the trimmed text before the first colon, so "5411:desc" writes "5411".
					if (s2.Contains(KE.K(232375)))
					{
						var s3 = s2.Trim().Split(':')[0];
						TaxApplication.CurrentEngineManager.SetData(this.formName, this.fieldName, this.rowIndex, s3);
					}
					break;
			}
			this.Hide();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the list in a group box above a bottom-docked panel and subscribes OnOkClicked to
		/// the panel's C event.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox = new GroupBox();
			this.buttonPanel = new L();
			this.listBox = new ListBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			this.groupBox.Controls.Add(this.listBox);
			this.groupBox.Location = new Point(12, 12);
			this.groupBox.Name = KE.K(470004);
			this.groupBox.Size = new Size(468, 284);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.buttonPanel.BackColor = Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new Point(0, 313);
			this.buttonPanel.Name = KE.K(6283);
			this.buttonPanel.Size = new Size(492, 46);
			this.buttonPanel.TabIndex = 1;
			this.buttonPanel.C += this.OnOkClicked;
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new Point(6, 19);
			this.listBox.Name = KE.K(470021);
			this.listBox.Size = new Size(456, 251);
			this.listBox.TabIndex = 0;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 359);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = KE.K(470038);
			this.Text = KE.K(470065);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
