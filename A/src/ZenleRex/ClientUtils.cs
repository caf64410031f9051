using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using ZenleRex.TaxEngine2021;
using ZenleRex.TDF;

namespace ZenleRex
{
	public enum XClientLanguage { English, Francais }

	/// <summary>DocPreview's globals: the current return and its language.</summary>
	public static class GData
	{
		public static TaxEngineManager Library => TaxApplication.CurrentEngineManager;
		public static XClientLanguage CurrentLanguge => TaxApplication.taxFormLanguage == TaxFormLanguage.French ? XClientLanguage.Francais : XClientLanguage.English;
	}

	/// <summary>Reader of DocPreview's texts (as KE: their table is not part of the sources).</summary>
	public static class LanguageManager
	{
		public enum XD { Print, NoClientImported, Customers, StartAccountingProcessing, SelectAll, Preview, ImportingNothingChecking, AucuneInfoRecupererFEnEnluminureTextFDErreur }
		public static string GetTextByKey(int key) => global::A.KE.K(key);
	}

	/// <summary>DocPreview's message texts: their table is not part of the sources, each reads as its own name.</summary>
	public static class Messages
	{
		public const string No_accessLetter_generated_En = nameof(No_accessLetter_generated_En), No_accessLetter_generated_Fr = nameof(No_accessLetter_generated_Fr),
			T6_Label_En = nameof(T6_Label_En), T6_Label_Fr = nameof(T6_Label_Fr);
	}

	/// <summary>A client's kind of record: an IDRC059 record only adds its note to DocPreview's message.</summary>
	public enum XADClient { None, IDRC059 }

	/// <summary>One client of a downloaded file: the name and data set its row of OtherInfo belongs to.</summary>
	public class ADocClient
	{
		public XADClient RecordType;
		public string Name;
		public TDFDataRep Data;
		public bool Printed;
	}

	public delegate void ClientAddedHandler(string name, out int index);

	public static class ClientUtils
	{
		/// <summary>Told of each client GetClients finds; the index it gives is the client's key.</summary>
		public static event ClientAddedHandler ClientAdded;

		/// <summary>The file's clients: each loaded row of OtherInfo (M 1), named by first and last name.</summary>
		public static SortedDictionary<int, ADocClient> GetClients(TDFDataRep tbl)
		{
			SortedDictionary<int, ADocClient> clients = new SortedDictionary<int, ADocClient>();
			foreach (DataRow row in tbl.OtherInfo.Rows)
			{
				if (!1.Equals(row["M"])) continue;
				ADocClient client = new ADocClient { Name = (row["Q"] + " " + row["U"]).Trim(), Data = tbl };
				int index = clients.Count;
				if (ClientAdded != null) ClientAdded(client.Name, out index);
				clients[index] = client;
			}
			return clients;
		}

		/// <summary>The client's data as HTML: a table for each table of the file, one line for each value that is set.</summary>
		public static string getPreview(ADocClient client)
		{
			StringBuilder html = new StringBuilder("<h3>" + WebUtility.HtmlEncode(client.Name) + "</h3>");
			foreach (DataTable table in client.Data.Tables)
			{
				StringBuilder lines = new StringBuilder();
				foreach (DataRow row in table.Rows)
					foreach (DataColumn column in table.Columns)
						if (row[column] != System.DBNull.Value && !0.Equals(row[column]) && !0d.Equals(row[column]) && row[column].ToString().Length != 0)
							lines.Append("<tr><td>" + column.ColumnName + "</td><td>" + WebUtility.HtmlEncode(row[column].ToString()) + "</td></tr>");
				if (lines.Length != 0) html.Append("<table><caption>" + table.TableName + "</caption>" + lines + "</table>");
			}
			return html.ToString();
		}
	}

	/// <summary>DocPreview's sending of the clients' files.</summary>
	public class BatchPrinter
	{
		public enum TransmitOption { Ask, IsTransmit, NotTransmit }
		public TransmitOption TransmitMode = TransmitOption.Ask;
		private TaxEngineManager library;

		public BatchPrinter(TaxEngineManager library)
		{
			this.library = library;
		}

		/// <summary>The limited licence (no activation stored) sends no client's file; name is the client's, for the message.</summary>
		public bool validForBatchPrint(ADocClient client, out string name)
		{
			name = client.Name;
			return !ApplicationStorage.MZ();
		}

		public bool needTransmit(ADocClient client) => !client.Printed;

		public void setPrinted(ADocClient client)
		{
			client.Printed = true;
		}
	}
}
