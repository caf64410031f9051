/*
 * A dialog that takes one value typed twice, plus a checkbox marking it as a phone number. Callers
 * preset the value through D and the flag through T, then read them back. The button bar's C event
 * runs OL_Listener, which checks the entries in a fixed order. Each failed check shows a message
 * and sets DialogResult to None, so the dialog stays open. Only when every check passes does it
 * set OK and hide the form. On load, when the form language is not 0, the designer captions are
 * replaced with strings from KE.K.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace A
{
	/// <summary>
	/// Dialog to update the EIN/SSN or phone number.
	/// </summary>
	public class OL : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.PictureBox infoPictureBox;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Label einLabel;
		private System.Windows.Forms.Label reenterLabel;
		private System.Windows.Forms.TextBox einTextBox;
		private System.Windows.Forms.TextBox confirmTextBox;
		private System.Windows.Forms.GroupBox entryGroupBox;
		private A.L buttonBar;
		private System.Windows.Forms.CheckBox phoneCheckBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public OL()
		{
			//
			// Windows Form Designer support
			//
			InitializeComponent ();

			ShowInTaskbar = false;
			einTextBox.Text = "";
			this.confirmTextBox.Text = "";
			this.buttonBar.B = true;
		}

		/// <summary>
		/// Gets or sets the EIN.
		/// </summary>
		public string D
		{
			get
			{
				// The value is trimmed here, but OL_Listener compares and format-checks the raw
				// box text, so surrounding spaces count there and not in its length check.
				return einTextBox.Text.Trim ();
			}

			set
			{
				// Writing both boxes lets a preset value pass the matching check without being
				// retyped.
				einTextBox.Text = value;
				confirmTextBox.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the entry is a phone number.
		/// </summary>
		public bool T
		{
			get
			{
				return phoneCheckBox.Checked;
			}

			set
			{
				this.phoneCheckBox.Checked = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null) components.Dispose ();
            }

            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OL));
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.phoneCheckBox = new System.Windows.Forms.CheckBox();
			this.entryGroupBox = new System.Windows.Forms.GroupBox();
			this.einTextBox = new System.Windows.Forms.TextBox();
			this.einLabel = new System.Windows.Forms.Label();
			this.confirmTextBox = new System.Windows.Forms.TextBox();
			this.reenterLabel = new System.Windows.Forms.Label();
			this.infoLabel = new System.Windows.Forms.Label();
			this.infoPictureBox = new System.Windows.Forms.PictureBox();
			this.buttonBar = new A.L();
			this.mainGroupBox.SuspendLayout();
			this.entryGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.phoneCheckBox);
			this.mainGroupBox.Controls.Add(this.entryGroupBox);
			this.mainGroupBox.Controls.Add(this.infoLabel);
			this.mainGroupBox.Controls.Add(this.infoPictureBox);
			this.mainGroupBox.Location = new System.Drawing.Point(8, 8);
			this.mainGroupBox.Name = "V";
			this.mainGroupBox.Size = new System.Drawing.Size(456, 371);
			this.mainGroupBox.TabIndex = 0;
			this.mainGroupBox.TabStop = false;
			// 
			// phoneCheckBox
			// 
			this.phoneCheckBox.Location = new System.Drawing.Point(16, 281);
			this.phoneCheckBox.Name = "B";
			this.phoneCheckBox.Size = new System.Drawing.Size(432, 51);
			this.phoneCheckBox.TabIndex = 19;
			this.phoneCheckBox.Text = "This is a phone number";
			this.phoneCheckBox.UseVisualStyleBackColor = true;
			// 
			// entryGroupBox
			// 
			this.entryGroupBox.Controls.Add(this.einTextBox);
			this.entryGroupBox.Controls.Add(this.einLabel);
			this.entryGroupBox.Controls.Add(this.confirmTextBox);
			this.entryGroupBox.Controls.Add(this.reenterLabel);
			this.entryGroupBox.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.entryGroupBox.ForeColor = System.Drawing.Color.Black;
			this.entryGroupBox.Location = new System.Drawing.Point(16, 149);
			this.entryGroupBox.Name = "L";
			this.entryGroupBox.Size = new System.Drawing.Size(432, 110);
			this.entryGroupBox.TabIndex = 17;
			this.entryGroupBox.TabStop = false;
			this.entryGroupBox.Text = "Re-Enter";
			// 
			// einTextBox
			// 
			this.einTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.einTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.einTextBox.ForeColor = System.Drawing.Color.Black;
			this.einTextBox.Location = new System.Drawing.Point(9, 39);
			this.einTextBox.MaxLength = 70;
			this.einTextBox.Name = "U";
			this.einTextBox.Size = new System.Drawing.Size(404, 21);
			this.einTextBox.TabIndex = 15;
			// 
			// einLabel
			// 
			this.einLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.einLabel.ForeColor = System.Drawing.Color.Black;
			this.einLabel.Location = new System.Drawing.Point(6, 21);
			this.einLabel.Name = "A";
			this.einLabel.Size = new System.Drawing.Size(288, 24);
			this.einLabel.TabIndex = 13;
			this.einLabel.Text = "EIN or SSN";
			// 
			// confirmTextBox
			// 
			this.confirmTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			this.confirmTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.confirmTextBox.ForeColor = System.Drawing.Color.Black;
			this.confirmTextBox.Location = new System.Drawing.Point(9, 80);
			this.confirmTextBox.MaxLength = 70;
			this.confirmTextBox.Name = "Q";
			this.confirmTextBox.Size = new System.Drawing.Size(404, 21);
			this.confirmTextBox.TabIndex = 16;
			// 
			// reenterLabel
			// 
			this.reenterLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reenterLabel.ForeColor = System.Drawing.Color.Black;
			this.reenterLabel.Location = new System.Drawing.Point(6, 63);
			this.reenterLabel.Name = "M";
			this.reenterLabel.Size = new System.Drawing.Size(280, 24);
			this.reenterLabel.TabIndex = 14;
			this.reenterLabel.Text = "Enter EIN or SSN";
			// 
			// infoLabel
			// 
			this.infoLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.infoLabel.ForeColor = System.Drawing.Color.Black;
			this.infoLabel.Location = new System.Drawing.Point(24, 24);
			this.infoLabel.Name = "K";
			this.infoLabel.Size = new System.Drawing.Size(424, 112);
			this.infoLabel.TabIndex = 12;
			this.infoLabel.Text = resources.GetString("K.Text");
			// 
			// infoPictureBox
			// 
			this.infoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Z.Image")));
			this.infoPictureBox.Location = new System.Drawing.Point(8, 24);
			this.infoPictureBox.Name = "Z";
			this.infoPictureBox.Size = new System.Drawing.Size(16, 16);
			this.infoPictureBox.TabIndex = 11;
			this.infoPictureBox.TabStop = false;
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 599);
			this.buttonBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonBar.Name = "N";
			this.buttonBar.Size = new System.Drawing.Size(765, 46);
			this.buttonBar.TabIndex = 1;
			this.buttonBar.C += new System.EventHandler(this.OL_Listener);
			// 
			// OL
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(765, 645);
			this.Controls.Add(this.buttonBar);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "OL";
			this.ShowInTaskbar = false;
			this.Text = "Update EIN/SSN and Phone";
			this.Load += new System.EventHandler(this.OL_Load);
			this.mainGroupBox.ResumeLayout(false);
			this.entryGroupBox.ResumeLayout(false);
			this.entryGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Checks the EIN format.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns></returns>
		public static bool P(string value)
		{
			// Null or empty input is rejected before any regex is built.
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			// Any exception from building or matching the pattern counts as a failed format, not a
			// crash.
			try
			{
				System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex (KE.K (658), (System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.ExplicitCapture) | System.Text.RegularExpressions.RegexOptions.Compiled);

				return (  pattern.IsMatch(value));
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Checks run in this order: confirmation present, both boxes equal, format, then length
		/// against the phone flag. With both boxes empty and T false, every check passes and the
		/// result is OK. With T true, the same empty entry fails the length check because 0 &lt; 5.
		/// </summary>
		private void OL_Listener(object sender, EventArgs e)
		{
			if (einTextBox.Text.Length != 0)
			{
				if (confirmTextBox.Text.Length == 0)
				{
					if (TaxApplication.taxFormLanguage == (TaxFormLanguage) 0)
					{
						MessageBox.Show(this, KE.K(170287), KE.K(170348), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show (this, KE.K (170371), KE.K (170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}

					 // Focus goes to the empty confirmation box so the user can type there at
					 // once; the returned flag is not used.
					 bool focused =confirmTextBox.Focus();
					// Every failed check sets None and returns without hiding the form, so the
					// user stays in the dialog to correct the entry.
					DialogResult = DialogResult.None;
					return;
				}
			}

			if (!einTextBox.Text.Equals (confirmTextBox.Text))
			{
                if (TaxApplication.taxFormLanguage == (TaxFormLanguage)0)
				{
					MessageBox.Show(this,KE.K(170473),KE.K(170348),MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
				else
				{
					var answer = MessageBox.Show (this, KE.K (170637), KE.K (170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				 DialogResult = DialogResult.None;
				return;
			}

			if (einTextBox.Text.Length != 0)
			{
				if (confirmTextBox.Text.Length != 0)
				{
					if (!P (einTextBox.Text))
					{
                        if (TaxApplication.taxFormLanguage == (TaxFormLanguage)0)
						{
							var answer = MessageBox.Show(this, KE.K(465459), KE.K(170868), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							var answer = MessageBox.Show (this, KE.K (465605), KE.K (170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}

						DialogResult = DialogResult.None;
						return;
					}
				}
			}
			
			// Uses trimmed D. Example: "12-3456789" has length 10, so it fails when T is false and
			// passes when T is true. A length of exactly 5 passes either way.
			if ((D.Length > 5 && !T) || (T && D.Length < 5))
			{
				if (TaxApplication.taxFormLanguage == (TaxFormLanguage) 0)
				{
					var answer = MessageBox.Show(this, KE.K(465773), KE.K(170868), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					var answer = MessageBox.Show (this, KE.K (465947), KE.K (170460), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				DialogResult = DialogResult.None;
				return;
			}
			
			DialogResult = DialogResult.OK;

			Hide();
		}

		/// <summary>
		/// Clearing both boxes makes D read empty after a cancel.
		/// </summary>
		private void OL_Cancel(object sender,EventArgs e)
		{
			einTextBox.Text="";
			confirmTextBox.Text="";

			DialogResult = DialogResult.Cancel;
			Hide();
		}

		private void OL_Load(object sender,EventArgs e)
		{
            // Language 0 keeps the captions set in InitializeComponent.
            if (TaxApplication.taxFormLanguage == (TaxFormLanguage)0) return;

			entryGroupBox.Text = KE.K (171468);
			this.reenterLabel.Text = KE.K (171559);
			einLabel.Text = KE.K (171638);
			infoLabel.Text = KE.K (466161);
			Text = KE.K (171703);
			phoneCheckBox.Text = KE.K (466957);
		}
	}
}
