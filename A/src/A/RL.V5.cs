/*
 * Shows one form page in a dialog. On load, the page is built for the current engine manager from
 * the file named by FormFileName under the install folder, then placed in a tab page above a
 * bottom-docked button panel. FormFileName must be set before the form loads, because the load
 * handler reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace A;

public class FormPageViewer : Form
{
	private string formFileName;

	private IContainer components;

	private L buttonPanel;

	public string FormFileName
	{
		set
		{
			formFileName = value;
		}
	}

	public FormPageViewer()
	{
		InitializeComponent();
		buttonPanel.P = true;
	}

	private void FormPageViewer_Load(object sender, EventArgs e)
	{
		Rectangle workingArea = default(Rectangle);
		workingArea = Screen.FromControl(this).WorkingArea;
		Graphics graphics = CreateGraphics();
		// The page measures 8.5 by 11 inches at the screen's DPI. Example: at 96 DPI it is 816 by
		// 1056 pixels.
		int pageWidth = (int)(8.5 * (double)graphics.DpiX);
		int pageHeight = (int)(11f * graphics.DpiY);
		LSX page = new LSX(TaxApplication.CurrentEngineManager, -1, pageWidth, pageHeight, 0f, ApplicationStorage.InstallDir + KE.K(160432) + formFileName, true);
		int width = pageWidth + 20;
		// The height keeps the page's aspect ratio at the window width of page width plus 20.
		int height = (int)((float)width * ((float)page.HZ.Height / (float)page.HZ.Width));
		if (width > workingArea.Width)
		{
			width = workingArea.Width;
		}
		// A window taller than the working area is shortened to 30 pixels less than its height and
		// moved to its top-left corner.
		if (height > workingArea.Height)
		{
			height = workingArea.Height - 30;
			base.Location = new Point(workingArea.X, workingArea.Y);
		}
		base.Size = new Size(width, height);
		UN view = new UN(KE.K(469862), page);
		Crownwood.Magic.Controls.TabPage tabPage = view.Q as Crownwood.Magic.Controls.TabPage;
		// Sizing to the panel's width and top keeps the page above the panel, and the anchors let
		// it follow resizes.
		tabPage.Size = new Size(buttonPanel.Size.Width, buttonPanel.Location.Y);
		tabPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		base.Controls.Add(tabPage);
		tabPage.Select();
		SendKeys.Send(KE.K(416980));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		buttonPanel = new L();
		SuspendLayout();
		buttonPanel.BackColor = Color.DeepSkyBlue;
		buttonPanel.BorderStyle = BorderStyle.FixedSingle;
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 317);
		buttonPanel.Name = KE.K(6283);
		buttonPanel.Size = new Size(534, 46);
		buttonPanel.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(534, 363);
		base.Controls.Add(buttonPanel);
		base.HelpButton = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = KE.K(469889);
		base.Text = KE.K(469889);
		base.Load += FormPageViewer_Load;
		ResumeLayout(performLayout: false);
	}
}
