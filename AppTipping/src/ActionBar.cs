using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App.Tipping
{
    public class ActionBar : UserControl
    {
        private bool hasCancelHandler;
        private bool keepOpenOnOk;
        private bool hasActivateHandler;
        private bool activatedMode;
        private IContainer components = null;
        private ButtonBarPanel buttonPanel;
        private ColorButton okButton;
        private ColorButton cancelButton;
        private ColorButton activateButton;

        public ActionBar()
        {
            keepOpenOnOk = hasCancelHandler = hasActivateHandler = false;
            InitializeComponent();
			if (RunContext.WZ == RunMode.SL)
			{
				cancelButton.Text = LocalizedText.GetString(11026);
			}
            if (!activatedMode)
            {
                activateButton.Visible = false;
                okButton.Visible = true;
                cancelButton.Visible = true;
            }
            else
            {
                activateButton.Visible = true;
                okButton.Visible = false;
                cancelButton.Visible = false;
            }
        }

        public bool B
		{
            set {keepOpenOnOk=value;}
        }
        public bool W
		{
            set {okButton.Enabled = value;}
        }
        public bool ActivateEnabled
		{
            set { activateButton.Enabled = value; }
        }
        [Browsable(false)]
        public string T
        {
            set { okButton.Text = value; }
        }
        [Browsable(false)]
        public string CancelText
        {
            set { cancelButton.Text = value; }
        }
        [Browsable(false)]
        public bool P
        {
            set
            {
                activatedMode = value;
                if (!activatedMode)
                {
                    activateButton.Visible = false;
                    okButton.Visible = true;
                    cancelButton.Visible = true;
                }
                else
                {
                    activateButton.Visible = true;
                    okButton.Visible = false;
                    cancelButton.Visible = false;
					activateButton.Text = RunContext.WZ == RunMode.SL ? LocalizedText.GetString(10890) : LocalizedText.GetString(10903);
                }
            }
        }

        [Browsable(true)]
        public event EventHandler C
		{
			add { okButton.Click += value; keepOpenOnOk = true; }
			remove { okButton.Click -= value; }
		}
		[Browsable(true)]
		public event EventHandler S
		{
			add { cancelButton.Click += value; hasCancelHandler=true; }
			remove { cancelButton.Click -= value; }
		}
		[Browsable(true)]
		public event EventHandler E
		{
			add { activateButton.Click += value; hasActivateHandler=true; }
			remove { activateButton.Click -= value; }
		}

		private void OnCancelClick(Object sender,EventArgs e)
		{
			Form form =Parent as Form;
			if (form != null)
			{
				form.DialogResult=DialogResult.Cancel;
				if (!hasCancelHandler) form.Hide();
			}
			return;
        }

        private void OnOkClick(Object sender, EventArgs e)
        {
            Form form = Parent as Form;
            if (form != null)
            {
                form.DialogResult = DialogResult.OK;
            }
            if (form != null && !keepOpenOnOk) 
                form.Hide();
            return;
        }
        private void OnActivateClick(Object sender,EventArgs e)
        {
            Form form = Parent as Form;
            if (form != null)
            {
                form.DialogResult = DialogResult.OK;
                form.Hide();
            }
            Control owner = Parent.Parent;
            while (owner != null && !(owner is Form))
            {
                owner = owner.Parent;
            }
            if (owner != null)
            {
                Form ownerForm = owner as Form;
                if (ownerForm != null && !hasActivateHandler)
                {
                    ownerForm.DialogResult = DialogResult.OK;
                    ownerForm.Hide();
                }
            }
            return;
        }
        private void OnPanelResize(Object sender,EventArgs e)
        {
            activateButton.Location = new Point((buttonPanel.Width / 2) - (activateButton.Width / 2), activateButton.Location.Y);
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buttonPanel = new ButtonBarPanel();
            activateButton = new ColorButton();
            cancelButton = new ColorButton();
            okButton = new ColorButton();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            buttonPanel.KK = Color.DarkBlue;
            buttonPanel.Controls.Add(activateButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.FK = 1;
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.YK = Color.Black;
            buttonPanel.MK = Color.Transparent;
            buttonPanel.Location = new Point(0, 0);
            buttonPanel.Name = LocalizedText.GetString(10914);
            buttonPanel.Size = new Size(455, 46);
            buttonPanel.TabIndex = 2;
            buttonPanel.Resize += new EventHandler(OnPanelResize);
            activateButton.Anchor = AnchorStyles.Left;
            activateButton.CK= Color.Red;
            activateButton.UK = Color.Transparent;
            activateButton.Location = new System.Drawing.Point(184, 9);
            activateButton.Name = LocalizedText.GetString(10937);
            activateButton.YK = Color.Transparent;
            activateButton.Size = new System.Drawing.Size(75, 28);
            activateButton.TabIndex = 2;
            activateButton.Text = LocalizedText.GetString(10952);
            activateButton.Click += new System.EventHandler(this.OnActivateClick);
            cancelButton.Anchor = AnchorStyles.Right;
            cancelButton.CK = Color.Red;
            cancelButton.UK = Color.Transparent;
            cancelButton.Location = new System.Drawing.Point(357, 9);
            cancelButton.Name = LocalizedText.GetString(10961);
            cancelButton.YK = Color.Transparent;
            cancelButton.Size = new System.Drawing.Size(75, 28);
            cancelButton.TabIndex = 1;
            cancelButton.Text = LocalizedText.GetString(10980);
            cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            okButton.Anchor = AnchorStyles.Left;
            okButton.CK = Color.Red;
            okButton.UK = Color.Transparent;
            okButton.Location = new System.Drawing.Point(31, 9);
            okButton.Name = LocalizedText.GetString(10993);
            okButton.YK = Color.Transparent;
            okButton.Size = new System.Drawing.Size(75, 28);
            okButton.TabIndex = 0;
            okButton.Text = LocalizedText.GetString(11004);
            okButton.Click += new System.EventHandler(this.OnOkClick);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DeepSkyBlue;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(buttonPanel);
            Name = LocalizedText.GetString(11009);
            Size = new System.Drawing.Size(455, 46);
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
