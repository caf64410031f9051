// Stand-in for OSVersionExtension, which no registry serves: the members the project calls.
namespace OSVersionExtension
{
	public enum OperatingSystem { Unknown, Windows7, Windows8, Windows81, Windows10 }

	public static class OSVersion
	{
		/// <summary>Read from Environment.OSVersion; anything but Windows 7 to 10 is Unknown.</summary>
		public static OperatingSystem GetOperatingSystem()
		{
			System.OperatingSystem os = System.Environment.OSVersion;
			if (os.Platform != System.PlatformID.Win32NT) return OperatingSystem.Unknown;
			if (os.Version.Major >= 10) return OperatingSystem.Windows10;
			if (os.Version.Major != 6) return OperatingSystem.Unknown;
			switch (os.Version.Minor)
			{
				case 1: return OperatingSystem.Windows7;
				case 2: return OperatingSystem.Windows8;
				case 3: return OperatingSystem.Windows81;
				default: return OperatingSystem.Unknown;
			}
		}
	}
}
