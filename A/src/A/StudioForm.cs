/*
 * Shows a local HTML page from the install directory in an embedded browser, with one button that
 * hides the form and one that prints the page. The page is chosen on load from the form language
 * and the showHelpPage flag given to the constructor. Printing blanks the browser page-setup
 * header and footer in the registry before the print dialog, then writes the saved values back
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace A
{
	public class StudioForm : Form
	{
		private bool showHelpPage;
		private IContainer components;
		private WebBrowser browser;
		private KCX okButton;
		private KCX printButton;
		
		public StudioForm()
		{
			this.InitializeComponent();
			base.ShowInTaskbar = false;
		}

		public StudioForm(bool showHelpPage)
		{
			this.InitializeComponent();
			base.ShowInTaskbar = false;
			this.showHelpPage = showHelpPage;
		}
		private void okButton_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
		
		/// <summary>
		/// Any exception is swallowed, so the form still opens, with an empty browser.
		/// </summary>
		private void StudioForm_Load(object sender, EventArgs e)
		{
			try
			{
				string text = ApplicationStorage.InstallDir;
				if(TaxApplication.taxFormLanguage == TaxFormLanguage.English ){
					text += this.showHelpPage ? @"\ZenleRex_BH-04.htm" : @"\HelpAndSupport.htm";
				}
				else
				{
					text += this.showHelpPage ? @"\ZenleRex_BH-04.htm" : @"\About_ZenleRex.htm";
				}
				// The path is built with backslashes and converted here to the running platform's
				// separator.
				text = text.Replace('\\',System.IO.Path.DirectorySeparatorChar);
				this.browser.Navigate(text);
			}
			catch (Exception)
			{
			}
		}
		private void printButton_Click(object sender, EventArgs e)
		{
			bool flag = false;
			string text = "";
			string text2 = "";
			try
			{
				// The current-user key is tried first, then the machine-wide key; the values read
				// are kept in text and text2 so they can be restored after printing.
				string name = "Software\\Microsoft\\Internet Explorer\\PageSetup";
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(name, true);
				if (registryKey == null)
				{
					registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name, true);
				}
				if (registryKey != null)
				{
					text = registryKey.GetValue("footer").ToString();
					text2 = registryKey.GetValue("header").ToString();
					if (text.Length != 0)
					{
						registryKey.SetValue("footer", "");
					}
					if (text2.Length != 0)
					{
						registryKey.SetValue("header", "");
					}
					registryKey.Close();
				}
				// flag records that this block finished without throwing; when no key was found
				// both saved values stay empty, so nothing is restored.
				flag = true;
			}
			catch (Exception)
			{
			}
			this.browser.ShowPrintDialog();
			// Only non-empty saved values are written back, using the same key lookup order as
			// above.
			if (flag && (text.Length != 0 || text2.Length != 0))
			{
				try
				{
					string text3 = "Software\\Microsoft\\Internet Explorer\\PageSetup";
					Microsoft.Win32.RegistryKey registryKey2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(text3, true);
					if (registryKey2 == null)
					{
						registryKey2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(text3, true);
					}
					if (text.Length != 0)
					{
						registryKey2.SetValue("footer", text);
					}
					if (text2.Length != 0)
					{
						registryKey2.SetValue("header", text2);
					}
					registryKey2.Close();
				}
				catch (Exception)
				{
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            this.browser = new WebBrowser();
			this.okButton = new KCX();
			this.printButton = new KCX();
		
			base.SuspendLayout();
			this.browser.Location = new System.Drawing.Point(12, 12);
			this.browser.MinimumSize = new System.Drawing.Size(20, 20);
			this.browser.Name = "rtf code";
			this.browser.Size = new System.Drawing.Size(669, 394);
			this.browser.TabIndex = 14;
			this.okButton.AK = System.Drawing.Color.FromArgb(0, 64, 64);
			this.okButton.MK = System.Drawing.Color.Black;
			this.okButton.CK = System.Drawing.Color.Red;
			this.okButton.UK = System.Drawing.Color.White;
			this.okButton.Location = new System.Drawing.Point(512, 416);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(131, 31);
			this.okButton.TabIndex = 15;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.printButton.AK = System.Drawing.Color.FromArgb(0, 64, 64);
			this.printButton.MK = System.Drawing.Color.Black;
			this.printButton.CK = System.Drawing.Color.Red;
			this.printButton.UK = System.Drawing.Color.White;
			this.printButton.Location = new System.Drawing.Point(84, 416);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(131, 31);
			this.printButton.TabIndex = 16;
			this.printButton.Text = "Print";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(693, 459);
			base.Controls.Add(this.printButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.browser);
			base.Name = "eeeeeeeeeeeeeeeeeeeeeeeeeeeee";
			this.ShowIcon = false;
            this.Text = "ZenleRex";
            this.Load += new System.EventHandler(this.StudioForm_Load);
			base.ResumeLayout(false);
		}
	}
}
