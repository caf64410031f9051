/*
 * Shows a modal list editor over the entries in the collection EZ of a KX object and records
 * whether anything changed. Each row's first column holds the entry's id Q in a zero-width column.
 * The modify and delete handlers read that id back and use FindIndex to locate the entry.
 * RefreshList rebuilds the rows from the data and disables modify and delete until a row is
 * selected again. Callers read P after the dialog closes to learn whether the data was changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace A
{
	public class WL : Form
	{
		private KX taxData;
		private bool modified;

		private IContainer components;

		private GroupBox groupBox;

		private Button deleteButton;

		private Button modifyButton;

		private Button addButton;

		private ListView listView;

		private ColumnHeader valueColumn;

		private ColumnHeader descriptionColumn;

		private ColumnHeader amountColumn;

		private L bottomPanel;



		private ColumnHeader secondValueColumn;

		private ColumnHeader idColumn;

		/// <summary>
		/// Leaves taxData null and never fills the list, so the button handlers have no data to
		/// work on.
		/// </summary>
		public WL()
		{
			InitializeComponent();
			ShowInTaskbar = false;
			modified = false;
			taxData = null;
		}

		public WL(KX data)
		{
			InitializeComponent();
			ShowInTaskbar = false;
			taxData = data;
			modified = false;
			RefreshList();
			bottomPanel.P = true;
		}

		/// <summary>
		/// True once any add, modify or delete has gone through, and it never resets to false.
		/// </summary>
		public bool P
		{
			get
			{
				return modified;
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			MQ mQ = new MQ();
			DialogResult dialogResult = mQ.ShowDialog(this);
			if (mQ.DialogResult == DialogResult.OK)
			{
				// RF.V++ hands the new entry the counter's current value as its id, and the
				// counter then moves on for the next add.
				taxData.EZ.V(new RF(RF.V++, mQ.MZ, mQ.AZ, mQ.R, mQ.VZ, mQ.KZ));
				RefreshList();
				modified = true;
			}
			mQ.Dispose();
		}

		private void modifyButton_Click(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0)
			{
				return;
			}
			if (listView.SelectedIndices[0] == -1)
			{
				return;
			}
            int num;

			// The id comes from the hidden first column, not from the row position, because
			// RefreshList skips some entries and so row numbers need not match EZ positions.
			if (int.TryParse(listView.SelectedItems[0].SubItems[0].Text, out num))
			  {
					int num2 = FindIndex(num);
					if (num2 != -1)
					{
						MQ mQ = new MQ(taxData.EZ[num2].M, taxData.EZ[num2].Z, taxData.EZ[num2].K, taxData.EZ[num2].A, taxData.EZ[num2].U);
						DialogResult dialogResult = mQ.ShowDialog(this);
						if (mQ.DialogResult == DialogResult.OK)
						{
							taxData.EZ[num2].M = mQ.MZ;
							taxData.EZ[num2].Z = mQ.R;
							taxData.EZ[num2].K = mQ.VZ;
							taxData.EZ[num2].A = mQ.KZ;
							taxData.EZ[num2].U = mQ.AZ;
							RefreshList();
							modified = true;
						}
						mQ.Dispose();
					}
				}
		}

		/// <summary>
		/// Scans linearly for the first entry whose Q equals id and returns its position, or -1 if
		/// no entry has that id.
		/// </summary>
		private int FindIndex(int id)
		{
			int count = taxData.EZ.Count;

			for (int i = 0; i < count; i++)
			{
				if (taxData.EZ[i].Q == id)
				{
					return i;
				}
			}
			return -1;
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			int num;

			if (listView.SelectedIndices.Count == 0)
			{
				return;
			}
			num = listView.SelectedIndices[0];
			if (num == -1)
			{
				return;
			}
			int num2;

			if (int.TryParse(listView.SelectedItems[0].SubItems[0].Text, out num2))
			  {
					int num3 = FindIndex(num2);
					if (num3 != -1)
					{
						// The entry stays in EZ, and only N is called on it.
						taxData.EZ[num3].N();
					}
				}
			// The row is removed even when the id fails to parse or isn't found.
			listView.Items.RemoveAt(num);
			modified = true;
		}

		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only ever enables the buttons, and RefreshList is what disables them again.
			if (listView.Items.Count > 0)
			{
				deleteButton.Enabled = true;
				modifyButton.Enabled = true;
			}
		}

		private void RefreshList()
		{
			listView.Items.Clear();
            string[] str = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
			int count = taxData.EZ.Count;
            for (int i = 0; i < count; i++)
			{
				// Entries whose Z is zero get no row.
				if (taxData.EZ[i].Z != 0d)
				{
					str[0] = taxData.EZ[i].Q.ToString();
                    str[1] = taxData.EZ[i].Z != 0.0 ? string.Format(KE.K(17040), taxData.EZ[i].Z) : KE.K(16393);
                    str[2] = taxData.EZ[i].K != 0.0 ? string.Format(KE.K(17040), taxData.EZ[i].K) : KE.K(16393);
                    str[3] = taxData.EZ[i].M;
                    str[4] = taxData.EZ[i].U != 0 ? Convert.ToString(taxData.EZ[i].U) : KE.K(16393);
					ListViewItem listViewItem = listView.Items.Add(new ListViewItem(str));
				}
			}
			deleteButton.Enabled = false;
			modifyButton.Enabled = false;
		}

		private void WL_Load(object sender, EventArgs e)
		{
			// French keeps the designer texts, and other languages replace them with looked-up
			// strings.
			if (TaxApplication.taxFormLanguage != TaxFormLanguage.French)
			{
				groupBox.Text = KE.K(458552);
                deleteButton.Text = KE.K(182208);
                modifyButton.Text = KE.K(458569);
                addButton.Text = KE.K(458592);
                valueColumn.Text = KE.K(458552);
                descriptionColumn.Text = KE.K(458615);
                amountColumn.Text = KE.K(458636);
                secondValueColumn.Text = KE.K(458657);
				Text = KE.K(458552);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// idColumn has width 0, so the id it holds stays invisible but can still be read by the
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			groupBox = new GroupBox();
			deleteButton = new Button();
			modifyButton = new Button();
			addButton = new Button();
			listView = new ListView();
			valueColumn = new ColumnHeader();
			secondValueColumn = new ColumnHeader();
			descriptionColumn = new ColumnHeader();
			amountColumn = new ColumnHeader();
			bottomPanel = new L();
			idColumn = new ColumnHeader();
			groupBox.SuspendLayout();
			SuspendLayout();
			groupBox.Controls.Add(deleteButton);
			groupBox.Controls.Add(modifyButton);
			groupBox.Controls.Add(addButton);
			groupBox.Controls.Add(listView);
            groupBox.Font = new Font(KE.K(12834), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			groupBox.ForeColor = Color.Black;
			groupBox.Location = new Point(12, 12);
            groupBox.Name = KE.K(458696);
			groupBox.Size = new Size(581, 189);
			groupBox.TabIndex = 8;
			groupBox.TabStop = false;
            groupBox.Text = KE.K(458731);
			deleteButton.FlatStyle = FlatStyle.System;
			deleteButton.Location = new Point(490, 160);
            deleteButton.Name = KE.K(458748);
			deleteButton.Size = new Size(75, 23);
			deleteButton.TabIndex = 14;
            deleteButton.Text = KE.K(315640);
            deleteButton.Click += new EventHandler(deleteButton_Click);
			modifyButton.FlatStyle = FlatStyle.System;
			modifyButton.Location = new Point(242, 160);
            modifyButton.Name = KE.K(458765);
			modifyButton.Size = new Size(75, 23);
			modifyButton.TabIndex = 13;
            modifyButton.Text = KE.K(92093);
            modifyButton.Click += new EventHandler(modifyButton_Click);
            addButton.FlatStyle = FlatStyle.System;
			addButton.Location = new Point(6, 160);
            addButton.Name = KE.K(458784);
			addButton.Size = new Size(75, 23);
			addButton.TabIndex = 12;
            addButton.Text = KE.K(315686);
            addButton.Click += new EventHandler(addButton_Click);
			listView.BorderStyle = BorderStyle.FixedSingle;
			listView.Columns.AddRange(new ColumnHeader[] {
				idColumn,
				valueColumn,
				secondValueColumn,
				descriptionColumn,
				amountColumn
			});
			listView.ForeColor = Color.Blue;
			listView.FullRowSelect = true;
			listView.GridLines = true;
			listView.HideSelection = false;
			listView.Location = new Point(6, 20);
			listView.MultiSelect = false;
            listView.Name = KE.K(458803);
			listView.Size = new Size(569, 134);
			listView.TabIndex = 11;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = View.Details;
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            valueColumn.Text = KE.K(458731);
			valueColumn.Width = 80;
            secondValueColumn.Text = KE.K(458828);
			secondValueColumn.Width = 120;
            descriptionColumn.Text = KE.K(458865);
			descriptionColumn.Width = 280;
            amountColumn.Text = KE.K(458888);
			amountColumn.Width = 80;
			((Control)bottomPanel).BackColor = Color.DeepSkyBlue;
			((UserControl)bottomPanel).BorderStyle = BorderStyle.FixedSingle;
			((Control)bottomPanel).Dock = DockStyle.Bottom;
			((Control)bottomPanel).Location = new Point(0, 222);
            ((Control)bottomPanel).Name = KE.K(6283);
            ((Control)bottomPanel).Size = new Size(605, 46);
			((Control)bottomPanel).TabIndex = 9;
            idColumn.Text = KE.K(458905);
			idColumn.Width = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(605, 268);
			Controls.Add(bottomPanel);
			Controls.Add(groupBox);
            Name = KE.K(458912);
            Text = KE.K(458939);
            Load += new EventHandler(WL_Load);
			groupBox.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
