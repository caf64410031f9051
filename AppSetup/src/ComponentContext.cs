using System.Collections.Specialized;
using System.Data;
using System.Runtime.CompilerServices;
using ZenleRex.TaxEngine2021;

namespace App.Setup
{
	/// <summary>
	/// The session context: the return's data as the form views read it, through the engine's
	/// TaxEngineManager, with what the views keep beside it: the forms left open and the form on
	/// screen (R). Each return has one context, so a TaxEngineManager can be passed for it.
	/// </summary>
	public class ComponentContext
	{
		private static ConditionalWeakTable<TaxEngineManager, ComponentContext> contexts = new ConditionalWeakTable<TaxEngineManager, ComponentContext>();

		public readonly TaxEngineManager Engine;

		private StringCollection openItems = new StringCollection();

		public string R = "";

		public string VersionCode = "";

		/// <summary>Chooses the other naming of the first three 11373 copies in the federal forms list.</summary>
		public bool ML;

		private ComponentContext(TaxEngineManager engine)
		{
			this.Engine = engine;
		}

		public static implicit operator ComponentContext(TaxEngineManager engine)
		{
			return engine == null ? null : contexts.GetValue(engine, e => new ComponentContext(e));
		}

		public DataTable FindTable(string table)
		{
			return this.Engine.FindTable(table);
		}

		public int RowCount(string table)
		{
			return this.Engine.RowCount(table);
		}

		public object GetData(string table, string column, int row)
		{
			return this.Engine.GetData(table, column, row);
		}

		public object GetData(string table, string column)
		{
			return this.Engine.GetData(table, column);
		}

		public string GetString(string table, string column)
		{
			return this.Engine.GetString(table, column);
		}

		public double GetValue(string table, string column, int row)
		{
			return this.Engine.GetValue(table, column, row);
		}

		public double GetValue(string table, string column)
		{
			return this.Engine.GetValue(table, column);
		}

		public bool HasEntry(string table, string column)
		{
			return this.GetString(table, column).Length != 0;
		}

		/// <summary>
		/// Rows of the table with an entry in the column.
		/// </summary>
		public int GetItemCount(string table, string column)
		{
			int count = 0;
			for (int i = 0; i < this.RowCount(table); i++)
				if (this.Engine.GetString(table, column, i).Length != 0)
					count++;
			return count;
		}

		/// <summary>
		/// A box ticked in the column excludes the line.
		/// </summary>
		public bool IsExcluded(string table, string column)
		{
			return this.Engine.IsChecked(table, column);
		}

		/// <summary>
		/// The forms left open: FB records one as it is opened, XB forgets one as it is closed,
		/// and OB lists them so they can be opened again.
		/// </summary>
		public void FB(string name)
		{
			if (!this.openItems.Contains(name))
				this.openItems.Add(name);
		}

		public void XB(string name)
		{
			this.openItems.Remove(name);
		}

		public string[] OB()
		{
			string[] names = new string[this.openItems.Count];
			this.openItems.CopyTo(names, 0);
			return names;
		}
	}
}
