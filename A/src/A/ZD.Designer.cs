namespace A {
    using System;
    
    public partial class ZD {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.DataGridView descriptionGrid;
        
        private System.Windows.Forms.DataGridView totalGrid;
        
        private System.Windows.Forms.DataGridView valueGrid;
        
        private System.Windows.Forms.Panel headerPanel;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn spareTotalColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn spareDescriptionColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn spareCodeColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn spareValueColumn;
        
        private System.Windows.Forms.Label filledSlipsLabel;
        
        private System.Windows.Forms.Label slipNumberLabel;
        
        private System.Windows.Forms.Button findFilledButton;
        
        private System.Windows.Forms.ComboBox filledSlipsComboBox;
        
        private System.Windows.Forms.Button nextButton;
        
        private System.Windows.Forms.Button previousButton;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        
        private System.Windows.Forms.MaskedTextBox slipNumberTextBox;
        
        private System.Windows.Forms.Button clearButton;
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZD));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.descriptionGrid = new System.Windows.Forms.DataGridView();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalGrid = new System.Windows.Forms.DataGridView();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueGrid = new System.Windows.Forms.DataGridView();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.clearButton = new System.Windows.Forms.Button();
            this.slipNumberTextBox = new System.Windows.Forms.MaskedTextBox();
            this.filledSlipsLabel = new System.Windows.Forms.Label();
            this.slipNumberLabel = new System.Windows.Forms.Label();
            this.findFilledButton = new System.Windows.Forms.Button();
            this.filledSlipsComboBox = new System.Windows.Forms.ComboBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.previousButton = new System.Windows.Forms.Button();
            this.spareTotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueGrid)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionGrid
            // 
            this.descriptionGrid.AllowUserToAddRows = false;
            this.descriptionGrid.AllowUserToDeleteRows = false;
            this.descriptionGrid.AllowUserToResizeColumns = false;
            this.descriptionGrid.AllowUserToResizeRows = false;
            this.descriptionGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(KE.K(12925), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.descriptionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.descriptionGrid.ColumnHeadersHeight = 25;
            this.descriptionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.descriptionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descriptionColumn,
            this.codeColumn});
            this.descriptionGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.descriptionGrid.EnableHeadersVisualStyles = false;
            this.descriptionGrid.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.descriptionGrid.Location = new System.Drawing.Point(0, 55);
            this.descriptionGrid.MultiSelect = false;
            this.descriptionGrid.Name = KE.K(526597);
            this.descriptionGrid.ReadOnly = true;
            this.descriptionGrid.RowHeadersVisible = false;
            this.descriptionGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.descriptionGrid.ShowEditingIcon = false;
            this.descriptionGrid.Size = new System.Drawing.Size(450, 507);
            this.descriptionGrid.TabIndex = 7;
            this.descriptionGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnDescriptionCellPainting);
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.descriptionColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.descriptionColumn.HeaderText = KE.K(145803);
            this.descriptionColumn.MaxInputLength = 256;
            this.descriptionColumn.Name = KE.K(526626);
            this.descriptionColumn.ReadOnly = true;
            this.descriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.descriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.descriptionColumn.Width = 385;
            // 
            // codeColumn
            // 
            this.codeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            this.codeColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.codeColumn.HeaderText = KE.K(525442);
            this.codeColumn.MaxInputLength = 5;
            this.codeColumn.Name = KE.K(526637);
            this.codeColumn.ReadOnly = true;
            this.codeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.codeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.codeColumn.Width = 55;
            // 
            // totalGrid
            // 
            this.totalGrid.AllowUserToAddRows = false;
            this.totalGrid.AllowUserToDeleteRows = false;
            this.totalGrid.AllowUserToResizeColumns = false;
            this.totalGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.totalGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.totalGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(KE.K(12925), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.totalGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.totalGrid.ColumnHeadersHeight = 25;
            this.totalGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.totalGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.totalColumn});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.totalGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.totalGrid.EnableHeadersVisualStyles = false;
            this.totalGrid.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.totalGrid.Location = new System.Drawing.Point(545, 55);
            this.totalGrid.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.totalGrid.MultiSelect = false;
            this.totalGrid.Name = KE.K(526650);
            this.totalGrid.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.totalGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.totalGrid.RowHeadersVisible = false;
            this.totalGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.totalGrid.Size = new System.Drawing.Size(115, 507);
            this.totalGrid.TabIndex = 6;
            this.totalGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnTotalCellPainting);
            // 
            // totalColumn
            // 
            this.totalColumn.HeaderText = KE.K(13916);
            this.totalColumn.Name = KE.K(13916);
            this.totalColumn.ReadOnly = true;
            this.totalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.totalColumn.Width = 110;
            // 
            // valueGrid
            // 
            this.valueGrid.AllowUserToAddRows = false;
            this.valueGrid.AllowUserToDeleteRows = false;
            this.valueGrid.AllowUserToResizeColumns = false;
            this.valueGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.valueGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.valueGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle9.Font = new System.Drawing.Font(KE.K(12925), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.valueGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.valueGrid.ColumnHeadersHeight = 25;
            this.valueGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.valueGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.valueColumn});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.valueGrid.DefaultCellStyle = dataGridViewCellStyle10;
            this.valueGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.valueGrid.EnableHeadersVisualStyles = false;
            this.valueGrid.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.valueGrid.Location = new System.Drawing.Point(440, 55);
            this.valueGrid.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.valueGrid.MultiSelect = false;
            this.valueGrid.Name = KE.K(526679);
            this.valueGrid.RowHeadersVisible = false;
            dataGridViewCellStyle11.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueGrid.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.valueGrid.RowTemplate.DefaultCellStyle.NullValue = null;
            this.valueGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.valueGrid.ShowCellErrors = false;
            this.valueGrid.ShowCellToolTips = false;
            this.valueGrid.Size = new System.Drawing.Size(115, 507);
            this.valueGrid.StandardTab = true;
            this.valueGrid.TabIndex = 4;
            this.valueGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnValueCellPainting);
            this.valueGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnValueGridDataError);
            // 
            // valueColumn
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle12.NullValue = null;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Blue;
            this.valueColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.valueColumn.HeaderText = KE.K(526706);
            this.valueColumn.Name = KE.K(526706);
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueColumn.ToolTipText = KE.K(526721);
            this.valueColumn.Width = 110;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerPanel.Controls.Add(this.clearButton);
            this.headerPanel.Controls.Add(this.slipNumberTextBox);
            this.headerPanel.Controls.Add(this.filledSlipsLabel);
            this.headerPanel.Controls.Add(this.slipNumberLabel);
            this.headerPanel.Controls.Add(this.findFilledButton);
            this.headerPanel.Controls.Add(this.filledSlipsComboBox);
            this.headerPanel.Controls.Add(this.nextButton);
            this.headerPanel.Controls.Add(this.previousButton);
            this.headerPanel.Font = new System.Drawing.Font(KE.K(12925), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = KE.K(526768);
            this.headerPanel.Size = new System.Drawing.Size(650, 55);
            this.headerPanel.TabIndex = 8;
            this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnHeaderPanelPaint);
            // 
            // clearButton
            // 
            this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(KE.K(526801))));
            this.clearButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearButton.Location = new System.Drawing.Point(449, 20);
            this.clearButton.Name = KE.K(526836);
            this.clearButton.Size = new System.Drawing.Size(94, 23);
            this.clearButton.TabIndex = 8;
            this.clearButton.Text = KE.K(526278);
            this.clearButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.OnClearClick);
            // 
            // slipNumberTextBox
            // 
            this.slipNumberTextBox.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slipNumberTextBox.Location = new System.Drawing.Point(95, 20);
            this.slipNumberTextBox.Mask = KE.K(526859);
            this.slipNumberTextBox.Name = KE.K(526868);
            this.slipNumberTextBox.PromptChar = ' ';
            this.slipNumberTextBox.Size = new System.Drawing.Size(53, 21);
            this.slipNumberTextBox.TabIndex = 7;
            this.slipNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slipNumberTextBox.ValidatingType = typeof(int);
            this.slipNumberTextBox.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.OnSlipNumberMaskRejected);
            this.slipNumberTextBox.TextChanged += new System.EventHandler(this.OnSlipNumberChanged);
            // 
            // filledSlipsLabel
            // 
            this.filledSlipsLabel.AutoSize = true;
            this.filledSlipsLabel.Location = new System.Drawing.Point(249, 2);
            this.filledSlipsLabel.Name = KE.K(17442);
            this.filledSlipsLabel.Size = new System.Drawing.Size(200, 13);
            this.filledSlipsLabel.TabIndex = 6;
            this.filledSlipsLabel.Text = KE.K(526169);
            // 
            // slipNumberLabel
            // 
            this.slipNumberLabel.AutoSize = true;
            this.slipNumberLabel.Location = new System.Drawing.Point(13, 2);
            this.slipNumberLabel.Name = KE.K(12966);
            this.slipNumberLabel.Size = new System.Drawing.Size(121, 13);
            this.slipNumberLabel.TabIndex = 5;
            this.slipNumberLabel.Text = KE.K(526126);
            // 
            // findFilledButton
            // 
            this.findFilledButton.Image = ((System.Drawing.Image)(resources.GetObject(KE.K(526909))));
            this.findFilledButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.findFilledButton.Location = new System.Drawing.Point(252, 20);
            this.findFilledButton.Name = KE.K(526948);
            this.findFilledButton.Size = new System.Drawing.Size(84, 23);
            this.findFilledButton.TabIndex = 4;
            this.findFilledButton.Text = KE.K(482146);
            this.findFilledButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.findFilledButton.UseVisualStyleBackColor = true;
            this.findFilledButton.Click += new System.EventHandler(this.OnFindFilledClick);
            // 
            // filledSlipsComboBox
            // 
            this.filledSlipsComboBox.FormattingEnabled = true;
            this.filledSlipsComboBox.Location = new System.Drawing.Point(342, 20);
            this.filledSlipsComboBox.Name = KE.K(526975);
            this.filledSlipsComboBox.Size = new System.Drawing.Size(82, 21);
            this.filledSlipsComboBox.TabIndex = 3;
            this.filledSlipsComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFilledSlipSelected);
            // 
            // nextButton
            // 
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject(KE.K(527012))));
            this.nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextButton.Location = new System.Drawing.Point(154, 20);
            this.nextButton.Name = KE.K(527045);
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = KE.K(526252);
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.OnNextClick);
            // 
            // previousButton
            // 
            this.previousButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(KE.K(527066))));
            this.previousButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.previousButton.Location = new System.Drawing.Point(13, 20);
            this.previousButton.Name = KE.K(527127);
            this.previousButton.Size = new System.Drawing.Size(75, 23);
            this.previousButton.TabIndex = 0;
            this.previousButton.Text = KE.K(526261);
            this.previousButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.OnPreviousClick);
            // 
            // spareTotalColumn
            // 
            this.spareTotalColumn.HeaderText = KE.K(13916);
            this.spareTotalColumn.Name = KE.K(145750);
            this.spareTotalColumn.ReadOnly = true;
            this.spareTotalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.spareTotalColumn.Width = 110;
            // 
            // spareDescriptionColumn
            // 
            this.spareDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.spareDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.spareDescriptionColumn.HeaderText = KE.K(145803);
            this.spareDescriptionColumn.MaxInputLength = 256;
            this.spareDescriptionColumn.Name = KE.K(145826);
            this.spareDescriptionColumn.ReadOnly = true;
            this.spareDescriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.spareDescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.spareDescriptionColumn.Width = 300;
            // 
            // spareCodeColumn
            // 
            this.spareCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            this.spareCodeColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.spareCodeColumn.HeaderText = KE.K(525442);
            this.spareCodeColumn.MaxInputLength = 5;
            this.spareCodeColumn.Name = KE.K(145898);
            this.spareCodeColumn.ReadOnly = true;
            this.spareCodeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.spareCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.spareCodeColumn.Width = 50;
            // 
            // spareValueColumn
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Blue;
            this.spareValueColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.spareValueColumn.HeaderText = KE.K(526706);
            this.spareValueColumn.Name = KE.K(271705);
            this.spareValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.spareValueColumn.ToolTipText = KE.K(526721);
            this.spareValueColumn.Width = 110;
            // 
            // ZD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valueGrid);
            this.Controls.Add(this.descriptionGrid);
            this.Controls.Add(this.totalGrid);
            this.Controls.Add(this.headerPanel);
            this.Name = KE.K(527156);
            this.Size = new System.Drawing.Size(652, 584);
            this.Load += new System.EventHandler(this.OnControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueGrid)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
