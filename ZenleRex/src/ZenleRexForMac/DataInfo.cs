using System;

using Foundation;
using AppKit;
using CoreGraphics;

namespace ZenleRexForMac
{
	#region Data Type Define

	/// <summary>
	/// Which group of forms a form belongs to.
	/// </summary>
	public enum FormType
	{
		FEDERAL,
		PROVINCIAL,
		TSLIP
	};

	/// <summary>
	/// Specifies the result of a message box.
	/// </summary>
	public enum DialogResult
	{
		OK,
		Cancel,
		Yes,
		No
	} //public enum DialogResult

    /// <summary>
   /// Specifies the display options for a message box.
   /// </summary>
	public enum MessageBoxButtons
	{
		OK, 
		OKCancel,
		YesNo,
		YesNoCancel,
		Close
	} //public enum MessageBoxButtons

   /// <summary>
   /// Specifies the icons to display on a message box.
   /// </summary>
	public enum MessageBoxIcon
	{
		Error,
		Information,
		Question,
		Warning
	} //public enum MessageBoxIcon

	#endregion


	#region Data Transmission Interface

	/// <summary>
	/// Implemented by data entry dialogs so the host can commit or cancel changes and attach them
	/// to a parent window.
	/// </summary>
	public interface DataInfoInterface
	{
		void Commit ();

		void Cancel ();

		void SetParent (NSWindow win);
	}

	#endregion

}
