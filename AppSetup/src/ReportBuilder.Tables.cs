using System.Data;

namespace App.Setup
{
	public partial class ReportBuilder
	{
		/// <summary>
		/// The report's tables, in the order they were appended.
		/// </summary>
		public DataSet Tables = new DataSet();

		/// <summary>
		/// Adds a finished table to the report under its name; label, when not empty, opens a new
		/// group of tables. An absent table adds nothing.
		/// </summary>
		public void AppendTable(DataTable table, string label, string name)
		{
			if (table == null)
				return;
			table.TableName = name;
			table.ExtendedProperties["Label"] = label;
			this.Tables.Tables.Add(table);
		}
	}
}
