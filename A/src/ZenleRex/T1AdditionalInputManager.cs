/*
 * Builds grids of additional-input rows from an XML definition embedded in the assembly and hands
 * them to whoever subscribes to the two static show events. Each public Show method picks a
 * definition ID, sometimes based on the current tax engine's province, residency checkboxes or
 * bill C208 flag. It then calls a helper that looks up the definition, turns it into a string
 * matrix and raises an event. The parsed XML document is loaded once and kept in a static field
 * for all later lookups. When no handler is attached to the relevant event, nothing is loaded or
 * built.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ZenleRex
{
    public class T1AdditionalInputManager
    {
        /// <summary>
        /// Filled by GetXmlNode on the first lookup and reused afterwards. Every caller reads this
        /// same instance, so definitions that need per-return changes are cloned before editing
        /// (see AdjustLine437XML).
        /// </summary>
        static XmlDocument AddInfoDefinitions = null;
        public static string ResourceNameSpace = "";
        #region EVENT_SHOW_ADD_INFO_FORM
        /// <summary>
        /// Raised with the matrix from GetAddInfoMatrix. Row 0 holds the line number, the dollar
        /// amount and the "Totals:" label, and the later rows hold the distribution entries.
        /// </summary>
        public delegate void ProcessShowInfoEventHandler(string[,] infoList);
        public static event ProcessShowInfoEventHandler ProcessShowInfo;
        /// <summary>
        /// Carries the same matrix as ProcessShowInfo plus the caller's row index, which is passed
        /// through unchanged.
        /// </summary>
        public delegate void ProcessShowInfo2EventHandler(string[,] infoList, int row);
        public static event ProcessShowInfo2EventHandler ProcessShowInfo2;
        #endregion EVENT_SHOW_ADD_INFO_FORM

        /// <summary>
        /// Maps a definition node to a grid with one row per child of its last child plus one, and
        /// seven columns. Row 0 puts Line_no and Dollar_amt into columns 0 and 1 and "Totals:" into
        /// column 4. Each following row copies X1 to X5 of one child into columns 0 to 4. Column 6
        /// is never assigned, so it stays null in every row. For example, a table with three
        /// children yields a 4 by 7 matrix.
        /// </summary>
        private static string[,] GetAddInfoMatrix(XmlNode AddInfo)
        {
            // The table is taken by position as the definition's last child, not by element name.
            XmlNode Table = AddInfo.LastChild;
            string[,] addInfoMatrix = new string[Table.ChildNodes.Count + 1, 7];
            addInfoMatrix[0, 0] = AddInfo["Line_no"].InnerText;
            addInfoMatrix[0, 1] = AddInfo["Dollar_amt"].InnerText;
            addInfoMatrix[0, 2] = "";
            addInfoMatrix[0, 3] = "";
            addInfoMatrix[0, 4] = "Totals:";
            addInfoMatrix[0, 5] = "";
            int i = 1;
            foreach (XmlNode DistributionNode in Table)
            {
                addInfoMatrix[i, 0] = DistributionNode["X1"].InnerText;
                addInfoMatrix[i, 1] = DistributionNode["X2"].InnerText;
                addInfoMatrix[i, 2] = DistributionNode["X3"].InnerText;
                addInfoMatrix[i, 3] = DistributionNode["X4"].InnerText;
                addInfoMatrix[i, 4] = DistributionNode["X5"].InnerText;

                // A row whose five cells are all empty gets an empty formula cell, so blank rows
                // carry no "=xtotal" marker. A single non-empty cell is enough to give the row the
                // marker.
                if (addInfoMatrix[i, 0] == "" && addInfoMatrix[i, 1] == "" && addInfoMatrix[i, 2] == "" && addInfoMatrix[i, 3] == "" && addInfoMatrix[i, 4] == "")
                    addInfoMatrix[i, 5] = "";
                else
                    addInfoMatrix[i, 5] = "=xtotal";
                i++;
            }
            return addInfoMatrix;
        }

        /// <summary>
        /// Returns the first Additional_Input_Definition whose ID attribute equals the given name
        /// exactly, after passing it through AdjustTheDisplayData. Returns null when no definition
        /// matches.
        /// </summary>
        private static XmlNode GetXmlNode(string attributeName)
        {
            if (AddInfoDefinitions == null)
            {
                AddInfoDefinitions = new XmlDocument();
                try
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // The resource name is built from the executing assembly's simple name, so a
                    // different assembly name changes the resource looked up here.
                    Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".AdditionalInput.additional_input_definition.xml");
                    AddInfoDefinitions.Load(stream);
                }
                catch (Exception ex)
                {
                    // The exception is swallowed and the document stays non-null but empty. It is
                    // therefore not reloaded on later calls, and every later lookup finds no match
                    // and returns null.
                    ex.ToString();
                }
            }

            foreach (XmlNode node in AddInfoDefinitions.SelectNodes("Additional_Input_Master_Config/Additional_Input_Definition"))
            {
                if (node.Attributes["ID"].Value == attributeName)
                {
                    return AdjustTheDisplayData(node, attributeName);
                }
            }
            return null;
        }

        /// <summary>
        /// Only the exact, case-sensitive ID "Line_437" is rewritten. Every other node is returned
        /// as the cached instance itself.
        /// </summary>
        public static XmlNode AdjustTheDisplayData(XmlNode node, string attributeName)
        {
            if (attributeName.Equals("Line_437"))
            {
                return AdjustLine437XML(node);
            }

            return node;
        }
        /// <summary>
        /// Adjust the xml for Line 437
        /// 
        /// </summary>
        private static XmlNode AdjustLine437XML(XmlNode node)
        {
            // Works on a deep clone made first, so the removals never touch the cached document.
            // Editing the original would drop those rows for every later call in the session.
            XmlNode newNode = null;
            StringCollection removeLines = new StringCollection();
            try
            {
                //Clone the node
                newNode = node.CloneNode(true);
                
                TaxEngineManager c = TaxApplication.CurrentEngineManager;

                // Quebec returns lose rows 17400, 21900 and 21700.
                bool qc_belongto = c.ProvSymbol.Equals("QC");
                bool non_resident = c.IsChecked(ControlFlowMap.PG_D165, ControlFlowMap.PG_NJ);
                bool non_resident_mode = c.IsChecked(ControlFlowMap.PG_D165, ControlFlowMap.PG_NM);
                if (qc_belongto)
                {
                    removeLines.Add("17400");
                    removeLines.Add("21900");
                    removeLines.Add("21700");
                }

                // Row 23600 is kept only when PG_NJ is checked and PG_NM is not. For example,
                // PG_NJ checked and PG_NM checked removes it, and PG_NJ unchecked removes it
                // whatever PG_NM says.
                if (! non_resident)
                {
                    removeLines.Add("23600");
                }
                else if(non_resident_mode)
                {
                    removeLines.Add("23600");
                }
                XmlNode table = newNode.SelectSingleNode("Table");
                // The matches are copied into a list before the loop, so removing nodes from the
                // document does not disturb the enumeration.
                foreach (XmlNode lineNode in newNode.SelectNodes("Table/Distribution").Cast<XmlNode>().ToList())
                {
                    // Rows are matched on the trimmed X4 text, so whitespace around the number in
                    // the XML does not prevent a match.
                    string lineNumber = lineNode["X4"].InnerText.Trim();
                    if (removeLines.Contains(lineNumber))
                    {
                        table.RemoveChild(lineNode);
                    }

                }

            }
            catch (Exception)
            {

            }

            // Exceptions are swallowed, so the caller gets whatever newNode holds at that point.
            // That is null if cloning itself failed, and otherwise a copy that may be unfiltered
            // or only partly filtered.
            return newNode;
        }

        /// <summary>
        /// Behaves like DoProcessShowInfo written inline: "T778 Earned Income" is looked up only
        /// when a ProcessShowInfo handler exists.
        /// </summary>
        public static void Show_T778EarnedIncome()
        {
            if (ProcessShowInfo != null)
                ProcessShowInfo(GetAddInfoMatrix(GetXmlNode("T778 Earned Income")));
        }
        private static void DoProcessShowInfo(string id)
        {
            // Returning early means the XML is not loaded and no matrix is built when nobody
            // listens.
            if (ProcessShowInfo == null) return;
            ProcessShowInfo(GetAddInfoMatrix(GetXmlNode(id)));
        }
        /// <summary>
        /// Same as DoProcessShowInfo, but it raises ProcessShowInfo2 and passes the row index
        /// through unchanged.
        /// </summary>
        private static void DoProcessShowInfo2(string id, int row)
        {
            if (ProcessShowInfo2 == null) return;
            ProcessShowInfo2(GetAddInfoMatrix(GetXmlNode(id)), row);
        }
        public static void Show_Line232()
        {
            DoProcessShowInfo("Line_232");
        }
        public static void Show_Line129()
        {
            DoProcessShowInfo("Line_129");
        }
        public static void Show_Line251()
        {
            DoProcessShowInfo("Line_251");
        }
        public static void Show_Line252()
        {
            DoProcessShowInfo("Line_252");
        }
        public static void Show_S9Line1()
        {
            // The bill C208 flag selects the Schedule 9 definition: "Line_248_S9" when the flag is
            // set, and "Line_240_S9" otherwise.
            bool Bill_C208_TaxAmnesty = TaxApplication.CurrentEngineManager.IsBillC208;
            if (Bill_C208_TaxAmnesty)
                DoProcessShowInfo("Line_248_S9");
            else
                DoProcessShowInfo("Line_240_S9");
        }

        public static void Show_ForeignInc()
        {
            DoProcessShowInfo("rectincmgrid");
        }
        public static void Show_ForeignBInc()
        {
            DoProcessShowInfo("dstgrid");
        }
        public static void Show_LoggingInc()
        {
            DoProcessShowInfo("Add_lowingin");
        }
        /// <summary>
        /// Builds a fresh matrix on every read without raising any event, so callers can read the
        /// spouse grid directly.
        /// </summary>
        public static string[,] SpouseInc
        {
            get
            {
                return GetAddInfoMatrix(GetXmlNode("Add_Spoucei"));
            }
        }
        public static void Show_SpouceInc()
        {
            DoProcessShowInfo("Add_Spoucei");
        }
        public static void Show_Line212()
        {
            // Quebec returns show Line_212 and every other province shows Line_201. The province
            // comparison is exact and case-sensitive.
            bool qc_belongto = TaxApplication.CurrentEngineManager.ProvSymbol.Equals("QC");
            if(qc_belongto)
                DoProcessShowInfo("Line_212");
            else
                DoProcessShowInfo("Line_201");            
        }
        public static void Show_Line207()
        {
            DoProcessShowInfo("Line_207");
        }
        public static void Show_Line256()
        {
            DoProcessShowInfo("Line_256");
        }
        public static void Show_T936Line11()
        {
            DoProcessShowInfo("T2036_Line_11");
        }
        public static void Show_T936Line12()
        {
            DoProcessShowInfo("T2036_Line_12");
        }
        public static void Show_L8230(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_8230", row);
        }
        /// <summary>
        /// The row argument only chooses the definition: row 1 gives Line_131 and any other value
        /// gives Add_Businessi. It is not forwarded to handlers, unlike Show_CommInc, which sends
        /// Line_131 with its row through ProcessShowInfo2.
        /// </summary>
        public static void Show_BusInc(int row)
        {
            if(row == 1)
                DoProcessShowInfo("Line_131");
            else
                DoProcessShowInfo("Add_Businessi");
        }
        public static void Show_CommInc(int row)
        {
            DoProcessShowInfo2("Line_131", row);
        }
        public static void Show_BusinessInc(int row)
        {
            DoProcessShowInfo2("Line_135", row);
        }
        public static void Show_ProfesionalInc(int row)
        {
            DoProcessShowInfo2("Line_137", row);
        }
        public static void Show_FishingInc(int row)
        {
            DoProcessShowInfo2("Line_139", row);
        }
        public static void Show_T777Line37(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_adjustb", row);
        }
        public static void Show_T777Line17(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_artistge", row);
        }
        public static void Show_T777Line18(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_authors", row);
        }
        public static void Show_PiorCapitalGains()
        {
            DoProcessShowInfo("Add_atlinform");
        }
        public static void Show_FS10Line1()
        {
            DoProcessShowInfo("Line_121");
        }
        public static void Show_T1163_L9896()
        {
            DoProcessShowInfo("Add_ttioninf");
        }
        public static void Show_FS10Line3()
        {
            DoProcessShowInfo("Line_122");
        }
        public static void Show_FS10Line9()
        {
            DoProcessShowInfo("Line_124");
        }
        public static void Show_Line249()
        {
            DoProcessShowInfo("Line_249");
        }
        public static void Show_FS10Line379()
        {
            DoProcessShowInfo("Add_Pensonha");
        }
        public static void Show_T777_Line25(int row)
        {
            DoProcessShowInfo2("Add_zeroemin", row);
        }
        public static void Show_Netfile5347()
        {
            DoProcessShowInfo("Line_7200");
        }
        public static void Show_SK_SPP()
        {
            DoProcessShowInfo("SK_SPP");
        }

        public static void Show_L6835()
        {
            DoProcessShowInfo("Line_136");
        }
        public static  void Show_T1032LineM()
        {
            // Nothing is shown unless PG_NJ is checked. With it checked, Line_132 is shown when
            // the bill C208 flag is set or PG_NM is unchecked. Line_131 is shown only when the
            // flag is clear and PG_NM is checked.
            bool non_resident = TaxApplication.CurrentEngineManager.IsChecked(ControlFlowMap.PG_D165, ControlFlowMap.PG_NJ);
            bool non_resident_mode = TaxApplication.CurrentEngineManager.IsChecked(ControlFlowMap.PG_D165, ControlFlowMap.PG_NM);
            if(! non_resident)
            {
                return;
            }
            else
            {
                string messageKey = "Line_131";
                if (TaxApplication.CurrentEngineManager.IsBillC208 || !non_resident_mode)
                    messageKey = "Line_132";

                DoProcessShowInfo(messageKey);
                return;
            }
           
        }

        public static bool Show_L5532()
        {
            // Returns true in every case, whether or not the DCPG_D30 "Q" check raised the event.
            if (TaxApplication.CurrentEngineManager.IsChecked(ControlFlowMap.DCPG_D30, "Q"))
                DoProcessShowInfo("Line_5532");
            return true;            
        }
        public static void Show_TP128L246(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_246", row);
        }
        public static void Show_TP128L346(int row)
        {
            DoProcessShowInfo2("AddInfo_Line_346", row);
        }
        /// <summary>
        /// Forwards any key unchecked to ProcessShowInfo2, unlike the single-argument overload,
        /// which accepts only the IDs it lists.
        /// </summary>
        public static void ShowAdditionalInfo(string key, int row)
        {
            DoProcessShowInfo2(key, row);
        }
        /// <summary>
        /// Accepts only the IDs named in the two switch statements, each mapped to itself, and
        /// raises ProcessShowInfo for them. Any other key, including null, leaves str empty and
        /// returns false without raising anything.
        /// </summary>
        public static bool ShowAdditionalInfo(string key)
        {
            string str = "";
            switch (key)
            {
                case "Line_5510":
                    str = "Line_5510";
                    break;
                case "Line_207":
                    str = "Line_207";
                    break;
                case "Line_121":
                    str = "Line_121";
                    break;
                case "Line_212":
                    str = "Line_212";
                    break;
                case "T2036_Line_11":
                    str = "T2036_Line_11";
                    break;
                case "rectincmgrid":
                    str = "rectincmgrid";
                    break;
            }
            // The second list is consulted only when the first switch left str empty. Both lists
            // map keys to themselves, so the split into two switches does not change the result.
            if (str.Length == 0)
            {
                switch (key)
                {
                    case "Line_251":
                    case "Line_252":
                    case "Line_240_S9":
                    case "Add_Spoucei":
                    case "Line_201":
                    case "Line_139":
                    case "Add_atlinform":
                    case "Add_Businessi":
                    case "Add_lowingin":
                    case "dstgrid":
                    case "Line_904":
                    case "AddInfo_Line_8230":
                    case "AddInfo_Line_246":
                    case "Line_136":
                    case "Line_135":
                    case "Add_Pensonha":
                    // This key goes through AdjustLine437XML, so this path shows the filtered rows
                    // for the current return.
                    case "Line_437":
                    case "T2036_Line_12":
                    case "Line_5532":
                    case "Add_zeroemin":
                    case "Line_129":
                    case "Line_137":
                    case "Line_132":
                    case "Add_ttioninf":
                    case "Line_249":
                    case "Line_232":
                    case "Line_122":
                    case "Line_256":
                    case "Line_6835":
                        str = key;
                        break;
                }
            }
            // True means the key was recognized, not that anything was displayed. With no
            // ProcessShowInfo subscriber the call still returns true.
            if (str.Length != 0)
            {
               
                    DoProcessShowInfo(str);
                
                return true;
            }

            return false;
        }
    }
}
