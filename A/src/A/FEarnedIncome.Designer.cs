namespace A
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class FEarnedIncome : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {  components.Dispose(); }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.rowCountTextBox = new System.Windows.Forms.TextBox();
            this.generateButton = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.legacyDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.legacyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.legacyAmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.okPanel = new A.L();
            this.countryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryCodeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amountColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            this.groupBox.Controls.Add(this.rowCountTextBox);
            this.groupBox.Controls.Add(this.generateButton);
            this.groupBox.Controls.Add(this.dataGridView);
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Name = KE.K(6166);
            this.groupBox.Size = new System.Drawing.Size(882, 351);
            this.groupBox.TabIndex = 19;
            this.groupBox.TabStop = false;
            this.rowCountTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.rowCountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowCountTextBox.Location = new System.Drawing.Point(107, 320);
            this.rowCountTextBox.Name = KE.K(145648);
            this.rowCountTextBox.Size = new System.Drawing.Size(97, 20);
            this.rowCountTextBox.TabIndex = 27;
            this.rowCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.generateButton.Location = new System.Drawing.Point(26, 317);
            this.generateButton.Name = KE.K(145679);
            this.generateButton.Size = new System.Drawing.Size(75, 23);
            this.generateButton.TabIndex = 26;
            this.generateButton.Text = KE.K(145694);
            this.generateButton.UseVisualStyleBackColor = true;
            this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Format = KE.K(145711);
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.countryNameColumn,
            this.countryCodeColumn,
            this.amountColumn1,
            this.amountColumn2,
            this.amountColumn3,
            this.amountColumn4,
            this.amountColumn5});
            this.dataGridView.Location = new System.Drawing.Point(6, 13);
            this.dataGridView.Name = KE.K(145716);
            this.dataGridView.RowHeadersWidth = 24;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.DefaultCellStyle.Format = KE.K(145711);
            this.dataGridView.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dataGridView.Size = new System.Drawing.Size(870, 293);
            this.dataGridView.TabIndex = 19;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Format = KE.K(145711);
            dataGridViewCellStyle3.NullValue = KE.K(19957);
            this.legacyDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.legacyDescriptionColumn.HeaderText = KE.K(145737);
            this.legacyDescriptionColumn.MaxInputLength = 128;
            this.legacyDescriptionColumn.Name = KE.K(145750);
            this.legacyDescriptionColumn.Width = 290;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.legacyNameColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.legacyNameColumn.FillWeight = 53.6758F;
            this.legacyNameColumn.HeaderText = KE.K(145803);
            this.legacyNameColumn.MaxInputLength = 20;
            this.legacyNameColumn.Name = KE.K(145826);
            this.legacyNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.legacyNameColumn.Width = 360;
            this.legacyAmountColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Format = KE.K(145711);
            dataGridViewCellStyle5.NullValue = null;
            this.legacyAmountColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.legacyAmountColumn.FillWeight = 82.80441F;
            this.legacyAmountColumn.HeaderText = KE.K(145879);
            this.legacyAmountColumn.MaxInputLength = 20;
            this.legacyAmountColumn.Name = KE.K(145898);
            this.legacyAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.legacyAmountColumn.Width = 90;
            this.okPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.okPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.okPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okPanel.Location = new System.Drawing.Point(0, 366);
            this.okPanel.Name = KE.K(6283);
            this.okPanel.Size = new System.Drawing.Size(897, 46);
            this.okPanel.TabIndex = 20;
            this.okPanel.C += new System.EventHandler(this.okPanel_Confirm);
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.countryNameColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.countryNameColumn.HeaderText = KE.K(145951);
            this.countryNameColumn.MaxInputLength = 128;
            this.countryNameColumn.Name = KE.K(143393);
            this.countryNameColumn.Width = 290;
            this.countryCodeColumn.HeaderText = KE.K(146040);
            this.countryCodeColumn.Name = KE.K(146065);
            this.countryCodeColumn.Width = 130;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.Format = KE.K(145711);
            dataGridViewCellStyle7.NullValue = KE.K(19957);
            this.amountColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.amountColumn1.FillWeight = 53.6758F;
            this.amountColumn1.HeaderText = KE.K(146088);
            this.amountColumn1.MaxInputLength = 20;
            this.amountColumn1.Name = KE.K(143411);
            this.amountColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.amountColumn1.Width = 90;
            this.amountColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.Format = KE.K(145711);
            dataGridViewCellStyle8.NullValue = KE.K(19957);
            this.amountColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.amountColumn2.FillWeight = 82.80441F;
            this.amountColumn2.HeaderText = KE.K(145879);
            this.amountColumn2.MaxInputLength = 20;
            this.amountColumn2.Name = KE.K(143420);
            this.amountColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.amountColumn2.Width = 90;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.Format = KE.K(145711);
            dataGridViewCellStyle9.NullValue = KE.K(19957);
            this.amountColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.amountColumn3.HeaderText = KE.K(146107);
            this.amountColumn3.Name = KE.K(143429);
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.Format = KE.K(145711);
            dataGridViewCellStyle10.NullValue = KE.K(19957);
            this.amountColumn4.DefaultCellStyle = dataGridViewCellStyle10;
            this.amountColumn4.HeaderText = KE.K(146126);
            this.amountColumn4.Name = KE.K(143438);
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.Format = KE.K(145711);
            dataGridViewCellStyle11.NullValue = KE.K(19957);
            this.amountColumn5.DefaultCellStyle = dataGridViewCellStyle11;
            this.amountColumn5.HeaderText = KE.K(146145);
            this.amountColumn5.Name = KE.K(143447);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 412);
            this.Controls.Add(this.okPanel);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = KE.K(146164);
            this.Text = KE.K(146197);
            this.Load += new System.EventHandler(this.FEarnedIncome_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox;
        
        private DataGridView dataGridView;

        public delegate void TotalChangedHandler(object sender);
        
        public event FEarnedIncome.TotalChangedHandler TotalChanged;
        
        private DataGridViewTextBoxColumn legacyDescriptionColumn;

        private TextBox rowCountTextBox;
        
        private Button generateButton;
        
        private DataGridViewTextBoxColumn legacyNameColumn;
        
        private DataGridViewTextBoxColumn legacyAmountColumn;

        private A.L okPanel;
        
        private DataGridViewTextBoxColumn countryNameColumn;

        private DataGridViewComboBoxColumn countryCodeColumn;
        
        private DataGridViewTextBoxColumn amountColumn1;
        
        private DataGridViewTextBoxColumn amountColumn2;

        private DataGridViewTextBoxColumn amountColumn3;

        private DataGridViewTextBoxColumn amountColumn4;
        
        private DataGridViewTextBoxColumn amountColumn5;
        
        
        private string tableKey = KE.K(143601);

        private int amountColumnCount = 3;

        private DataTable rowsTable;

        private IContainer components;
    }
}
