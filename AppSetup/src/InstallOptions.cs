using System.Data;

namespace App.Setup
{
	/// <summary>
	/// The form a request of the form views is about.
	/// </summary>
	public class InstallOptions
	{
		/// <summary>Lets the left-side list take the 11117 block in place of 8951.</summary>
		public bool AIK;
	}

	/// <summary>
	/// A form that comes with its lines and their print rules (Form, RulesCode, RulesType,
	/// LineID, Text, SortOrder and the flags the report filters on).
	/// </summary>
	public class DataSourceDocument : InstallOptions
	{
		private DataTable data;

		public DataSourceDocument(DataTable data)
		{
			this.data = data;
		}

		public DataTable GetData()
		{
			return this.data;
		}
	}

	/// <summary>
	/// The Saskatchewan return's choices that its forms view (ProfileSettings.GetItemFiles) lists: each flag adds
	/// a form, each numbered test (ANK, BQK, GSK, HLL, JNK) one copy. Whoever makes the snapshot sets them; PCK is
	/// asked to bring them up to date before they are read.
	/// </summary>
	public class SettingsSnapshot : InstallOptions
	{
		public bool AQK, BKL, BSK, CMK, CNK, CYL, DHL, ESK, FLL, FQK, GCK, GNK, GQK, HQK, IKL, ISK, JLL, KNK, LHL, LKL, NLL,
			NQK, OXK, QXK, RKL, RLL, RQK, RSK, SLL, SNK, SQK, SYL, THL, TQK, UKL, VHL, VKL, VSK, WLL, YLL, YQK, ZKL;

		public bool[] AN = new bool[2], BQ = new bool[3], GS = new bool[2], HL = new bool[3], JN = new bool[2];

		public virtual void PCK()
		{
		}

		public bool ANK(int i) { return AN[i]; }

		public bool BQK(int i) { return BQ[i]; }

		public bool GSK(int i) { return GS[i]; }

		public bool HLL(int i) { return HL[i]; }

		public bool JNK(int i) { return JN[i]; }
	}
}
