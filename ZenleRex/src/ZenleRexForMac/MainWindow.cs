using System;
using AppKit;

namespace ZenleRexForMac
{
	/// <summary>
	/// The program's main window. assemblyName prefixes the names of the images embedded in this assembly.
	/// </summary>
	public partial class MainWindow : NSWindowController
	{
		public static string assemblyName = typeof(MainWindow).Assembly.GetName().Name + ".";

		public MainWindow (IntPtr handle) : base (handle)
		{
		}
	}
}
