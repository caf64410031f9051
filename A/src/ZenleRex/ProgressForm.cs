using System;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>
	/// The progress of a background job: updateInfo is the line shown, buttonText the caption of its one button
	/// (shown when cancellable). A click raises CancelClicked (the caller stops its job) and closes the form.
	/// </summary>
	public class ProgressForm : Form
	{
		private System.Windows.Forms.Label infoLabel = new System.Windows.Forms.Label();
		private Button button = new Button();
		public event EventHandler CancelClicked;

		public ProgressForm(bool cancellable)
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ClientSize = new System.Drawing.Size(400, 90);
			infoLabel.SetBounds(12, 12, 376, 36);
			button.SetBounds(300, 56, 88, 24);
			button.Visible = cancellable;
			button.Click += delegate
			{
				if (CancelClicked != null) CancelClicked(this, EventArgs.Empty);
				Close();
			};
			Controls.AddRange(new Control[] { infoLabel, button });
		}

		public string updateInfo { get { return infoLabel.Text; } set { infoLabel.Text = value; } }
		public string buttonText { get { return button.Text; } set { button.Text = value; } }
	}
}
