// Stand-in for OSVersionExtension (no registry serves it): only the members the project calls.
// GetOperatingSystem reads Environment.OSVersion; anything but a known Windows version is Unknown.
using System;

namespace OSVersionExtension
{
    public enum OperatingSystem { Unknown, Windows7, Windows8, Windows81, Windows10 }

    public static class OSVersion
    {
        public static OperatingSystem GetOperatingSystem()
        {
            System.OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT) return OperatingSystem.Unknown;
            Version v = os.Version;
            if (v.Major >= 10) return OperatingSystem.Windows10;
            if (v.Major == 6 && v.Minor == 1) return OperatingSystem.Windows7;
            if (v.Major == 6 && v.Minor == 2) return OperatingSystem.Windows8;
            if (v.Major == 6 && v.Minor == 3) return OperatingSystem.Windows81;
            return OperatingSystem.Unknown;
        }
    }
}
