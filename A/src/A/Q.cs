using App.Tipping;
using SeriousBit.Licensing;

namespace A
{
	/// <summary>
	/// The licence-server client, as 004 calls it: each member forwards to 001's LicenseManager.
	/// </summary>
	public static class Q
	{
		public static string W(out string requestId) { return LicenseManager.RequestLicenseKey(out requestId); }
		public static string D(SerialsManager manager, string requestId) { return LicenseManager.ActivateLicense(manager, requestId); }
		public static int QZ() { return LicenseManager.QueryRemoteValue(); }
		public static void KZ() { LicenseManager.StartSync(); }
		public static void MZ() { LicenseManager.StartQuietSync(); }
	}
}
