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
}
