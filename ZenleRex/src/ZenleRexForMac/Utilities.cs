using AppKit;

namespace ZenleRexForMac
{
	public static class Utilities
	{
		static readonly DialogResult[][] answers =
		{
			new[] { DialogResult.OK },
			new[] { DialogResult.OK, DialogResult.Cancel },
			new[] { DialogResult.Yes, DialogResult.No },
			new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
			new[] { DialogResult.Cancel }
		};

		/// <summary>
		/// Shows the message as an alert sheet on win, one button for each answer, and returns the answer chosen.
		/// </summary>
		public static DialogResult ShowMessage (NSWindow win, string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			NSAlert alert = new NSAlert ();
			alert.MessageText = title;
			alert.InformativeText = msg;
			alert.AlertStyle = icon == MessageBoxIcon.Error ? NSAlertStyle.Critical : icon == MessageBoxIcon.Warning ? NSAlertStyle.Warning : NSAlertStyle.Informational;
			DialogResult[] a = answers [(int)buttons];
			foreach (DialogResult r in a)
				alert.AddButton (r.ToString ());
			return a [(int)alert.RunSheetModal (win) - NSAlert.NSAlertFirstButtonReturn];
		}
	}
}
