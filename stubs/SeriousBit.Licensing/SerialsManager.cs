// Stand-in for SeriousBit.Licensing, which no registry serves: the members the project calls.
// It holds no signing code, so it accepts no serial and cannot make one.
namespace SeriousBit.Licensing
{
	public class SerialsManager
	{
		public SerialsManager(string productName, string password) { }

		public string PrivateKey { get; set; }

		public string PublicKey { get; set; }

		/// <summary>Unsigned: the data comes back as given, which no server accepts as a serial.</summary>
		public string CreateSerial(int id, string info) { return info; }

		public bool IsValid(string serial) { return false; }

		/// <summary>No serial is valid, so none has an ID.</summary>
		public int GetID(string serial) { return 0; }

		public string GetInfo(string serial) { return ""; }
	}
}
