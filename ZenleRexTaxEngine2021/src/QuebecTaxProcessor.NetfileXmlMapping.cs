/*
 * Builds the Quebec NETFILE XML from the engine's data tables by two routes. Process_ForkQuebec
 * first refreshes AL2026 in RL1Q20 through ProcessRL1Q20, then walks the Releves mapping rows,
 * reads each value by its format code and nests each non-empty one under Finances, a group element
 * and usually a case element. WriteMappedFields walks a separate mapping table and appends values
 * directly to the document element, either gathered from oDT rows selected by IntType or read from
 * one BoxNum/FieldName/Index source. Zero or empty values are mostly skipped, so only fields that
 * carry data appear in the output.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using System.Xml.Serialization;
using System.Xml;



namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {

        /// <summary>
        /// Writes AL2026 on each RL1Q20 row from FM33170 passed through Sub with a zero second
        /// operand; a null FM33170 gives 0.0. A row is written only when the return is Quebec
        /// overall or the RL1 row at the same index has a Quebec symbol.
        /// </summary>
        void ProcessRL1Q20()
        {

            DataTable MR = engMgr.FindTable("RL1");
            DataTable TR = engMgr.FindTable("RL1Q20");

            // Both tables are needed, because the province test reads RL1 while the values live in
            // RL1Q20; if either is missing, nothing is written.
            if (MR == null || TR == null)
            {
                return;
            }
            // The loop runs to the larger row count, for example 5 when RL1 has 3 rows and RL1Q20
            // has 5, but only indexes below RL1Q20's count are written.
            int count = MR.Rows.Count;
            if (count < TR.Rows.Count)
            {
                count = TR.Rows.Count;
            }
            for (int i = 0; i < count; i++)
            {
				// Each index has its own try, so an exception while reading one row skips only
				// that index and the loop goes on.
				try
				{
					// When ProvSymbol is already QC, the || short-circuits and the RL1 row at
					// index i is never read.
					if(i < TR.Rows.Count && (ProvSymbol.Equals("QC") || ProvicialSymbol(MR.Rows[i]["Symbol"].ToString()).Equals("QC")))
					{
                        double dValue = 0.0;
                        // The IsNull test comes before the cast because unboxing DBNull to double
                        // would throw.
                        if (!TR.Rows[i].IsNull(TR.Columns["FM33170"]))
                        {
                            engMgr.SetData("RL1Q20", "AL2026", i, Sub((double)TR.Rows[i]["FM33170"], dValue));
                        }
                        else
                        {                            
                            engMgr.SetData("RL1Q20", "AL2026", i, 0.0);
                        }                    
                    }
				}
				catch(Exception){}
            }
        }

        /// <summary>
        /// Calls ProcessRL1Q20 before reading any mapping row, so RL1Q20 values reflect the current
        /// FM33170 data. XN is created once and attached to the document only when the first value
        /// is ready to be placed.
        /// </summary>
        void Process_ForkQuebec(XmlDocument XcD)
        {
            QCNetfileDS.RelevesDataTable tbDataTable = MQR(DS.Releves) as QCNetfileDS.RelevesDataTable;
            ProcessRL1Q20();
            XmlNode XN = XcD.CreateElement("Finances");
            foreach (QCNetfileDS.RelevesRow row in tbDataTable.Rows)
            {
                bool itemIsNull = true;
				XmlNode node = XcD.CreateElement(ElemName(row.TIA01));

                // TIA02 picks how the value is read and tested; a format not listed leaves
                // itemIsNull true, so no element is added for that row.
                switch (row.TIA02)
                {
                    case "#":
                        double amount = 0;
                        // A row index of -1 reads the column through GetMultiValue instead of a
                        // single row.
                        if (row.row == -1)
                        {
                            amount = GetMultiValue(row._Table, row.Col);
                        }
                        else
                        {
							// When DF.Line154 is nonzero, FM33160 on RL1Q20 is not read from its
							// own cell. It is the sum of sixteen RL1O fields, FM14040 through
							// FM14190 in steps of 10, plus RL1 LO6, LO7 and LO10, all on the same
							// row index.
							if (row._Table.Equals("RL1Q20") && Nzero(DF.Line154))
							{
                                
								if (row.Col.Equals("FM33160"))
								{
									amount = GetValue(KF.RL1O, "FM14040", row.row);
									amount = amount  + GetValue(KF.RL1O, "FM14050", row.row);
									amount = amount + GetValue(KF.RL1O, "FM14060", row.row);
									amount = amount + GetValue(KF.RL1O, "FM14070", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14080", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14090", row.row);

                                    amount = amount + GetValue(KF.RL1O, "FM14100", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14110", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14120", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14130", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14140", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14150", row.row);

                                    amount = amount + GetValue(KF.RL1O, "FM14160", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14170", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14180", row.row);
                                    amount = amount + GetValue(KF.RL1O, "FM14190", row.row);


                                    amount = amount + GetValue(Data.RL1, Data.RL1.LO6Column, row.row);
                                    amount = amount + GetValue(Data.RL1, Data.RL1.LO7Column, row.row);
                                    amount = amount + GetValue(Data.RL1, Data.RL1.LO10Column, row.row);
                                    


                                }else{
    							    amount = GetValue(row._Table, row.Col, row.row);
								}
							}
							else
							{
								amount = GetValue(row._Table, row.Col, row.row);
							}
                        }
                        // A value that ZeroDol accepts leaves itemIsNull true, so the element is
                        // dropped.
                        if (ZeroDol(amount))
                        {
                            break;
                        }
                        itemIsNull = false;
                        // The amount is rounded half away from zero before formatting, so 7.125
                        // becomes 7.13. The "0.##" pattern drops trailing zeros, so 100.00 is
                        // written as "100".
                        amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                        node.InnerText = string.Format("{0:0.##}", amount);
                        break;
                    case "true":                 
                        // Only text that starts with "X" or is exactly "true" produces a "true"
                        // element; any other text produces nothing.
                        if (!(GetString(row._Table, row.Col, row.row).StartsWith("X") || GetString(row._Table, row.Col, row.row).Equals("true")))
                        {
                            break;
                        }
                        itemIsNull = false;
                        node.InnerText = "true";
                        break;
                    case "Int":
                        if (GetInt(row._Table, row.Col, row.row) == 0)
                        {
                            break;
                        }
                        itemIsNull = false;
                        node.InnerText = Convert.ToString(GetInt(row._Table, row.Col, row.row));
                        break;
                    // String and FileStatus share the same handling: any non-empty text is written
                    // as it is.
                    case "String":
                    case "FileStatus":
                        string text = GetString(row._Table, row.Col, row.row);
                        if (text.Length == 0)
                        {
                            break;
                        }
                        itemIsNull = false;
                        node.InnerText = text;
                        break;
                }
                if (!itemIsNull)
                {
                    // The group element is named from LUR of the source table and looked up by
                    // XPath, so all items from tables that map to the same group share one
                    // element.
                    string groupName = LUR(row._Table);
                    string groupPath = "//Finances" + "/" + groupName;
                    XmlNode groupNode = XcD.SelectSingleNode(groupPath);
                    if (groupNode == null)
                    {
                        // Finances is appended to the root only when the document has none, which
                        // keeps it from being added twice; later groups are created under XN.
                        if (XcD.SelectSingleNode("//Finances") == null)
                        {
                            XcD.DocumentElement.AppendChild(XN);
                        }
                        groupNode = XcD.CreateElement(groupName);
                        XN.AppendChild(groupNode);
                    }
                    // RL1Q510 and RL1Q631 items go directly under their group. Every other group
                    // gets a child named by row.Case, which is reused through the XPath lookup, so
                    // items with the same Case are gathered together.
                    if (groupName.Equals("RL1Q510") || groupName.Equals("RL1Q631"))
                    {
                        groupNode.AppendChild(node);
                    }
                    else
                    {
                        XmlNode caseNode = XcD.SelectSingleNode(groupPath + "/" + row.Case);
                        if (caseNode == null)
                        {
                            caseNode = XcD.CreateElement(row.Case);
                            groupNode.AppendChild(caseNode);
                        }
                        caseNode.AppendChild(node);
                    }


                }
            }
        }

		/// <summary>
		/// Each Rl row is handled in one of two modes. A WriteTo of "+" with no BoxNum gathers
		/// values from the oDT rows whose IntType matches; any other row with BoxNum and FieldName
		/// is read directly. amount, intValue and text are shared across iterations and set again
		/// before each use.
		/// </summary>
		void WriteMappedFields(DataTable Rl,DataTable oDT , XmlDocument XcD)
		{
           
            double amount = 0.0;
			int intValue = 0;
			string text = "";
			XmlElement documentElement = XcD.DocumentElement;
			foreach (DataRow row in Rl.Rows)
			{
				bool matchedAny = false;
				// For a "+" mapping, matchedAny is set when at least one oDT row matches, even if
				// nothing is written. That keeps the same row from also being handled by the
				// direct mapping below.
				if (row["WriteTo"].ToString().StartsWith("+") && (row.IsNull("BoxNum") || row["BoxNum"].ToString().Length == 0))
				{
					// The target type is WriteTo without its leading "+", so "+120" matches oDT
					// rows whose IntType is "120".
					string targetIntType = row["WriteTo"].ToString().Substring(1);
					string rowIntType = "";
					if (!row.IsNull("IntType") && row["IntType"].ToString().Length != 0)
					{
						rowIntType = row["IntType"].ToString();
					}
					foreach (DataRow row2 in oDT.Rows)
					{
						if (!row2["IntType"].ToString().Equals(targetIntType) || row2["FieldName"].ToString().Length == 0)
						{
							continue;
						}
						matchedAny = true;
						// Each matching oDT row can append its own element, so several matches
						// give several elements with the same WriteTo name.
						string srcFormat = row2["Type"].ToString();
						string srcTable = row2["BoxNum"].ToString();
						string srcField = row2["FieldName"].ToString();
						if (srcFormat == "#" || srcFormat == "SklzSign")
						{
							if (row2["Col3700"].Equals("Val3721"))
							{
								amount = GetMultiValue(srcTable, srcField);
							}
							else
							{
								amount = GetValue(srcTable, srcField);
							}
							amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
							string srcType = row2["IntType"].ToString();
							// Zero amounts are skipped. Amounts below 0.015, including negatives,
							// are skipped unless the IntType is AggregateCount. Unsupported fields
							// are skipped unless the format is SklzSign and DF.Line452 is nonzero.
							if (!Nzero(amount) || (!(amount >= 0.014999999999999999) && !srcType.Equals("AggregateCount")) || (!GenIfSupportField(int.Parse(srcType)) && (!srcFormat.Equals("SklzSign") || !Nzero(DF.Line452))))
							{
								continue;
							}
							XmlNode node8 = XcD.CreateElement(ElemName(row["WriteTo"]));
							node8.InnerText = string.Format("{0:0.##}", amount);
							documentElement.AppendChild(node8);
						}
						else if (srcFormat == "Int")
						{
							if (row2["Col3700"].Equals("Val3721"))
							{
								// The cast to int truncates, so a total of 3.9 is written as 3.
								intValue = (int)GetMultiValue(srcTable, srcField);
							}
							else
							{
								intValue = GetInt(srcTable, srcField);
							}
							if (intValue == 0 || !GenIfSupportField(int.Parse(row2["IntType"].ToString())))
							{
								continue;
							}
							text = Convert.ToString(intValue);
							XmlNode newChild = XcD.CreateElement(ElemName(row["WriteTo"]));
							newChild.InnerText = text;
							// intValue is nonzero at this point, so text is never "0" here.
							if (rowIntType.Equals("true") && (text.Equals("0") || text.Equals("false")))
							{
								newChild.InnerText = "true";
							}
							documentElement.AppendChild(newChild);
						}
						else if (srcFormat == "String")
						{
							text = GetString(srcTable, srcField);
							if (text.Length != 0)
							{
								XmlNode node5 = XcD.CreateElement(ElemName(row["WriteTo"]));
								node5.InnerText = text;
								documentElement.AppendChild(node5);
							}
						}
						else if (srcFormat == "Boolean")
						{
							// A checked box writes "true"; the text "no" in any case writes
							// "false", because of ToUpper. Any other value writes nothing.
							if (GenIfSupportField(int.Parse(row2["IntType"].ToString())))
							{
								string yesNoText = GetString(srcTable, srcField).ToUpper();
								if (IsChecked(srcTable, srcField))
								{
									XmlNode node6 = XcD.CreateElement(ElemName(row["WriteTo"]));
									node6.InnerText = "true";
									documentElement.AppendChild(node6);
								}
								else if (yesNoText.Equals("NO"))
								{
									XmlNode node7 = XcD.CreateElement(ElemName(row["WriteTo"]));
									node7.InnerText = "false";
									documentElement.AppendChild(node7);
								}
							}
						}
					}
				}
				// A "+" row that matched at least one oDT row has been handled and skips the
				// direct read.
				if (matchedAny)
				{
					continue;
				}
				if (!row.IsNull("BoxNum") && !row.IsNull("FieldName") && row["BoxNum"].ToString().Length != 0 && row["FieldName"].ToString().Length != 0)
				{
					string format = "";
					// A non-empty IntType takes precedence over Type as the format key; a row with
					// neither is skipped.
					if (!row.IsNull("IntType") && row["IntType"].ToString().Length != 0)
					{
						format = row["IntType"].ToString();
					}
					else
					{
						if (row.IsNull("Type") || row["Type"].ToString().Length == 0)
						{
							continue;
						}
						format = row["Type"].ToString();
					}
					switch (format)
					{
						case "SSNotReq":
						case "Type22406":
						case "Int":
							// These direct casts need BoxNum and FieldName to hold strings and
							// Index to hold an int. A DBNull Index would throw
							// InvalidCastException here, and nothing in this method catches it.
							intValue = engMgr.GetInt((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							if (intValue != 0)
							{
								XmlNode intNode = XcD.CreateElement(ElemName(row["WriteTo"]));
								intNode.InnerText = Convert.ToString(intValue);
								documentElement.AppendChild(intNode);
							}
							break;
						case "#":
						case "GrandTotal":
							// Direct mode compares Col3700 as text with a different constant than
							// the "+" mode does, so the two modes choose GetMultiValue by separate
							// markers.
							if (row["Col3700"].ToString().Equals("Val22496"))
							{
								amount = engMgr.GetMultiValue((string)row["BoxNum"], (string)row["FieldName"]);
							}
							else
							{
								amount = engMgr.GetValue((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							}
							amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
							// Unlike the "+" mode, there is no lower floor for negatives here, so
							// a rounded -25.5 is written as "-25.5".
							if (!Nzero(amount) || (!(amount > 0.014999999999999999) && !(amount < 0.014999999999999999)))
							{
								continue;
							}
							XmlNode node11 = XcD.CreateElement(ElemName(row["WriteTo"]));
							node11.InnerText = string.Format("{0:0.##}", amount);
							documentElement.AppendChild(node11);
							break;
						case "true":
							// These three LGN fields are mapped like the Boolean format instead of
							// the checkbox test below. An answer matching neither pair still
							// appends an element with no text.
							if (((string)row["BoxNum"]).Equals("LGN") && (((string)row["FieldName"]).Equals("Field4912") || ((string)row["FieldName"]).Equals("Field4899") || ((string)row["FieldName"]).Equals("Field4853")))
							{
								string answer = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"]);
								if (answer.Length == 0 || answer.Equals("Val13985"))
								{
									continue;
								}
								XmlNode answerNode = XcD.CreateElement(ElemName(row["WriteTo"]));
								if (answer.Equals("Val416") || answer.Equals("X"))
								{
									answerNode.InnerText = "Val20870";
								}
								else if (answer.Equals("Val493") || answer.Equals("Int"))
								{
									answerNode.InnerText = "Int";
								}
								documentElement.AppendChild(answerNode);
								continue;
							}
							// The try keeps a failed checkbox or string read from stopping the
							// loop; that row simply writes nothing.
							try
							{
								if (IsChecked((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]) || GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]).Equals("true"))
								{
									XmlNode node19 = XcD.CreateElement(ElemName(row["WriteTo"]));
									node19.InnerText = "true";
									documentElement.AppendChild(node19);
								}
							}
							catch (Exception)
							{
							}
							break;
						case "Boolean":
							string yesNo = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"]);
							if (yesNo.Length == 0 || yesNo.Equals("Val13985"))
							{
								continue;
							}
							XmlNode yesNoNode = XcD.CreateElement(ElemName(row["WriteTo"]));
							if (yesNo.Equals("Val416") || yesNo.Equals("X"))
							{
								yesNoNode.InnerText = "Val20870";
							}
							else if (yesNo.Equals("Val493") || yesNo.Equals("Int"))
							{
								yesNoNode.InnerText = "Int";
							}
							documentElement.AppendChild(yesNoNode);
							break;
						// Only an eight-character string goes on to ToQCDate; shorter or longer
						// text is skipped.
						case "DateStr":
							text = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							if (text.Length != 8)
							{
								continue;
							}
							XmlNode dateNode = XcD.CreateElement(ElemName(row["WriteTo"]));
							dateNode.InnerText = ToQCDate(text);
							documentElement.AppendChild(dateNode);
							break;
						case "FileStatus":
						case "Text100":
						case "Case Number":
						case "Type22430":
						case "Type22437":
						case "Type22444":
						case "Type22449":
						case "Type22454":
						case "Type22459":
						case "String":
						case "Type22464":
						case "Type21381":
							text = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							if (text.Length == 0)
							{
								continue;
							}
							XmlNode node10 = XcD.CreateElement(ElemName(row["WriteTo"]));
							node10.InnerText = text;
							documentElement.AppendChild(node10);
							break;
						case "Type22469":
							text = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							if (text.Length == 0)
							{
								continue;
							}
							// An AllowableLen of -1 or 0 falls back to a 32-character limit for
							// MakeQCValidName.
							int nameLen = (int)row["AllowableLen"];
							if (nameLen == -1 || nameLen == 0)
							{
								nameLen = 32;
							}
							XmlNode nameNode = XcD.CreateElement(ElemName(row["WriteTo"]));
							nameNode.InnerText = MakeQCValidName(text, nameLen);
							documentElement.AppendChild(nameNode);
							break;
						case "Type22474":
							text = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							if (text.Length == 0)
							{
								continue;
							}
							XmlNode addressNode = XcD.CreateElement(ElemName(row["WriteTo"]));
							addressNode.InnerText = MakeValidAddress(text);
							documentElement.AppendChild(addressNode);
							break;
						case "TOSS_SIN":
							string GR = engMgr.GetString((string)row["BoxNum"], (string)row["FieldName"], (int)row["Index"]);
							int sinValue = 0;
							// The value must be exactly nine characters and parse as an int, so
							// "12345678A" is skipped. The accepted text then goes through
							// MakeValidAddress.
							if ((GR.Length != 9) || !int.TryParse(GR, out sinValue))
							{
								continue;
							}
							XmlNode node14 = XcD.CreateElement(ElemName(row["WriteTo"]));
							node14.InnerText = MakeValidAddress(GR);
							documentElement.AppendChild(node14);
							break;
						case "RefNum":
							// RefNum picks its cleanup by box and field pair: some pairs use
							// MakeQCValidName with AllowableLen passed unchanged, two use
							// MakeValidAddress, and the rest keep the raw text before the length
							// limit below.
							string strBox = (string)row["FieldName"];
							string boxNum = (string)row["BoxNum"];
							text = engMgr.GetString(boxNum, strBox, (int)row["Index"]);
							if (text.Length >= 1)
							{
								int maxLength = (int)row["AllowableLen"];
								XmlNode node16 = XcD.CreateElement(ElemName(row["WriteTo"]));
								if ((boxNum.Equals("T5") && strBox.Contains("ATX")) || (boxNum.Equals("LGN") && (strBox.Equals("SINOrg") || strBox.Equals("PreferredLangCD") || strBox.Equals("FileLanguage"))) || (boxNum.Equals("Cover") && strBox.Equals("RIN2")))
								{
									text = MakeQCValidName(text, maxLength);
								}
								else if ((boxNum.Equals("LGN") && strBox.Equals("Field22547")) || (boxNum.Equals("Cover") && strBox.Equals("RIN1")))
								{
									text = MakeValidAddress(text);
								}
                                // After the cleanup above, any text longer than AllowableLen is
                                // cut to that length; -1 or 0 means no limit.
                                if(maxLength <= 0 || text.Length <= maxLength)
                                {
								    node16.InnerText = text;
                                }else{
                                    node16.InnerText = text.Substring(0,maxLength);
                                }

    							documentElement.AppendChild(node16);
							}
							break;
					}
				}
			}
		}
	}
}
