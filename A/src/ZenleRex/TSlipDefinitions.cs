using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace ZenleRex
{
    /// <summary>Defines a tslip number and it's corresponding set of controls.
	/// This definition is an array of arrays, where each sub
	/// array is a set of values that define a control on a tslip. 
	/// <para>The definition of how this information is laid out in an array is given in
	/// CH_TSlipDef.doc.</para>
	/// <para>These controls allow the tax user to navigate the tslip and edit the values.</para></summary>
	public class TSlipDefinitions
    {
        /// <summary>
        /// Province codes are kept as strings, not integers. There is no code 13; Nunavut is 14.
        /// </summary>
        public const string Newfoundland_And_Labrador = "1";
        public const string Prince_Edward_Island = "2";
        public const string Nova_Scotia = "3";
        public const string New_Brunswick = "4";
        public const string Quebec = "5";
        public const string Ontario = "6";
        public const string Manitoba = "7";
        public const string Saskatchewan = "8";
        public const string Alberta = "9";
        public const string British_Columbia = "10";
        public const string Yukon = "11";
        public const string Northwest_Territories = "12";
        public const string Nunavut = "14";
        public const string ZZ = "19";

		/// <summary>
		/// This is the prefix of the embedded resource name. It is public and writable, so changing
		/// it affects every later lookup.
		/// </summary>
		public static string ResourceNameSpace = "ZenleRex.";

		#region XML related routines

		/// <summary>
		/// Get a Tslip definition matrix. Range of strings to move to the array in the definition, other than zero and -1 for
		/// length for the entire length of the matrix.
		/// </summary>
		/// <param name="tslipDef">The tax slip definition <c>XmlNode</c>.</param>
		/// <param name="idx_st">Index point of the tax slip definition array to begin copying strings at.</param>
		/// <param name="len">Length of the tax slip defintiion array, in string elements, from point copying begins.</param>
		/// <returns>The tax slip definition <c>XmlNode</c>.</returns>
		private static string[,] GetTslipMatrix(XmlNode tslipDef, int idx_st = -1, int len = -1)
		{
			// Items are read from the last child of the definition node, so the item list must
			// remain the final child element. Header fields are read by element name from the
			// definition node itself. A missing element returns null, and reading InnerText on it
			// throws.
			XmlNode currenttslipDef = tslipDef.LastChild;
			// With len at -1 the matrix holds every item. A len smaller than the item count caps
			// it, and a larger len is ignored. For example, 12 items with len 5 give a 6 x 7
			// matrix: the header plus rows 1 to 5.
			int max_idx = currenttslipDef.ChildNodes.Count;
			if (len != -1)
			{
				if (len < max_idx) max_idx = len;
			}

			// add 1 for header row
			string[,] TslipMatrix = new string[max_idx + 1, 7];
			// add the header
			TslipMatrix[0, 0] = tslipDef["TslipDefinition.Header.Type"].InnerText;
			TslipMatrix[0, 1] = tslipDef["TslipDefinition.Header.Page"].InnerText;
			TslipMatrix[0, 2] = tslipDef["TslipDefinition.Header.Name"].InnerText;
			TslipMatrix[0, 3] = tslipDef["TslipDefinition.Header.Table"].InnerText;
			// Columns 4 to 6 of the header row are fixed text, not values from the XML. Every loop
			// over item rows starts at row 1, so the header's "INCM" is never read as a usage.
			TslipMatrix[0, 4] = "INCM";
			TslipMatrix[0, 5] = "ONPAGE";
			TslipMatrix[0, 6] = "TslipDefinition.Header.AmountUsage";
			// next add the rest of definition
			{
				int idx = 1;
				foreach (XmlNode tslip in currenttslipDef)
				{
					// Items before idx_st are counted but not copied. Their rows stay null and
					// later items keep their original row numbers. With idx_st 3 and len 5, items
					// 3 to 5 fill rows 3 to 5.
					if (idx < idx_st) { idx++; }
					else
					{
						// This check runs only when len was given. Without len, the matrix is
						// sized to the item count and every item fits.
						if (len != -1 && idx > max_idx) { break; }// hit length limit
						TslipMatrix[idx, 0] = tslip["TslipDefinition.Item.TslipType"].InnerText;
						TslipMatrix[idx, 1] = tslip["TslipDefinition.Item.MField"].InnerText;
						TslipMatrix[idx, 2] = tslip["TslipDefinition.Item.CodeName"].InnerText;
						TslipMatrix[idx, 3] = tslip["TslipDefinition.Item.Table"].InnerText;
						TslipMatrix[idx, 4] = tslip["TslipDefinition.Item.Type"].InnerText;
						TslipMatrix[idx, 5] = tslip["TslipDefinition.Item.Page"].InnerText;
						TslipMatrix[idx, 6] = tslip["TslipDefinition.Item.AmountUsage"].InnerText;
						idx++;
					}
				}
			}
			return TslipMatrix;
		}
		/// <summary>
		/// Get the specific xml node based on the attribute name.
		/// </summary>
		/// <param name="attributeName">The attribute name.</param>
		/// <returns>An XMLNode available from a retrieved specific attributed tax slip document object model.</returns>
		private static XmlNode GetXmlNode(string attributeName)
			{
			// The embedded resource is loaded and parsed again on every call. Each definition
			// property therefore returns a new matrix that callers can change without affecting
			// other callers. The no_437_999 filter also sees the current province settings each
			// time.
			XmlDocument doc = new XmlDocument();
			try
			{
                // The manifest name is ResourceNameSpace followed by the folder path joined with
                // dots. Changing the namespace field or moving the file changes the name looked
                // up.
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceNameSpace + "XML.TSlipDef.xml");
                doc.Load(stream);
                stream.Dispose();
            }
			catch (Exception ex)
			{
				// Load errors are swallowed. The document stays empty, no Item node is found, and
				// the method returns null.
				ex.ToString();
			}
            foreach (XmlNode node in doc.SelectNodes("TslipDefinition/Item"))
            {
                // Every Item element needs an "attribute" attribute, or reading Value throws on
                // null. The first matching Item wins.
                if (node.Attributes["attribute"].Value == attributeName)
                {
                    // Only this entry is trimmed to the province settings before it is returned.
                    // All other entries come back as stored.
                    if (attributeName.Equals("no_437_999"))
                    {
                        return BuildLine437XML(node);
                    }
                    return node;
                }
            }
            return null;
        }

		/// <summary>
        /// Removes the line 437 items that do not apply to the current province settings.
        /// </summary>
        /// <param name="node">The tax slip Xml node.</param>
        /// <returns>The <c>Xml node</c> based on the tax slip definition.</returns>
        public static XmlNode BuildLine437XML(XmlNode node)
        {
            XmlNode newNode = null;
            try
            {
                // The method works on a deep clone, so removals never touch the node passed in.
                newNode = node.CloneNode(true);
                CP_EngineMgr FI = FormsMgr.EngineMgr;
                StringCollection removeLinesColl = new StringCollection();
                // Items removed, by their Item.Table value: Quebec removes all three variants.
                // Outside Quebec, with the first check off, both ON_437_999_Q_999 and
                // ON_437_999_NON_Q are removed. With both checks on, only ON_437_999_Q_999 is
                // removed. With only the first check on, only ON_437_999_NON_Q is removed.
                // ON_437_999_Q is removed only for Quebec.
                bool isQuebecProvince = FI.Province.Equals(PR_Enums.ProvinceCode.Quebec);
                bool type1_Enabled = FI.IsProvinceEnabled(P_ProvinceType.ON, false);
                bool type2_Enabled = FI.IsProvinceEnabled(P_ProvinceType.ON);
                if (isQuebecProvince)
                {
                    //Quebec has its own definition
                    removeLinesColl.Add("ON_437_999_NON_Q");
                    removeLinesColl.Add("ON_437_999_Q");
                    removeLinesColl.Add("ON_437_999_Q_999");
                }
                if (!type1_Enabled)
                {
                    // A name may be added twice, for example for Quebec. This does no harm because
                    // the collection is only used through Contains.
                    removeLinesColl.Add("ON_437_999_Q_999");
                    removeLinesColl.Add("ON_437_999_NON_Q");
                }
                else
                {
                    if (type2_Enabled)
                    {
                        removeLinesColl.Add("ON_437_999_Q_999");
                    }
                    else
                    {
                        removeLinesColl.Add("ON_437_999_NON_Q");
                    }
                }
                XmlNode itemListNode = newNode.SelectSingleNode("TslipDefinition/Tslip437_ItemList");
                foreach (XmlNode nd in newNode.SelectNodes("TslipDefinition/Tslip437_ItemList/Item").Cast<XmlNode>().ToList())
                {
                    // Items are matched on their trimmed Item.Table text, so whitespace around the
                    // value in the XML does not matter. Removal goes through the item list node
                    // found above, which is each item's parent.
                    string tslipType = nd["TslipDefinition.Item.Table"].InnerText.Trim();
                    if (removeLinesColl.Contains(tslipType))
                    {
                        XmlNode removedNode = itemListNode.RemoveChild(nd);
                    }
                }
            }
            catch (Exception)
            {

            }
            // Any exception above is swallowed. The caller gets the clone as far as filtering got,
            // or null if cloning failed. If there is no engine manager, the clone comes back
            // unfiltered.
            return newNode;
        }

		#endregion
		#region TSlip definitions

		/// <summary>
		/// Get the tax slip definition T4.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4.</returns>
		internal static string[,] T4Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4_ROEDef")); } }
		/// <summary>
		/// Get the tax slip definition RC62.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RC62.</returns>
		internal static string[,] RC62Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RC62Def")); } }
		/// <summary>
		/// Get the tax slip definition T4A.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4A.</returns>
		internal static string[,] T4ADef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4ADef")); } }
		/// <summary>
		/// Get the tax slip definition T4E.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4E.</returns>
		internal static string[,] T4EDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4EDef")); } }
		/// <summary>
		/// Get the tax slip definition T4RSP.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4RSP.</returns>
		internal static string[,] T4RSPDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4RSPDef")); } }
		/// <summary>
		/// Get the tax slip definition T4RIF.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4RIF.</returns>
		internal static string[,] T4RIFDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4RIFDef")); } }
		/// <summary>
		/// Get the tax slip definition T4PS.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4PS.</returns>
		internal static string[,] T4PSDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4PSDef")); } }
		/// <summary>
		/// Get the tax slip definition T4AOAS.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4AOAS.</returns>
		internal static string[,] T4AOASDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4AOASDef")); } }
		/// <summary>
		/// Get the tax slip definition T4AP.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4AP.</returns>
		internal static string[,] T4APDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4AP_ROEDef")); } }
		/// <summary>
		/// Get the Tslip definition for T4ARCA tax slips.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T4ARCA.</returns>
		internal static string[,] T4ARCA { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T4ARCADef")); } }
		/// <summary>
		/// Get the tax slip definition T5.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T5.</returns>
		internal static string[,] T5Def
        {
            get
            {
                string[,] listMatrix = GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T5Def"));
                // Without an engine manager, the full layout is returned.
                if (FormsMgr.EngineMgr != null)
                {
                    // Outside the 2008 layout, row 3 is dropped; it is the third item, since row 0
                    // is the header.
                    if (!FormsMgr.EngineMgr.IsFor2008)
                    {
                        return RemoveRowFromMatrix(listMatrix, 3);
                    }
                }
                return listMatrix;
            }
        }
        private static string[,] RemoveRowFromMatrix(string[,] originalArray, int rowToRemove)
        {

            // The new array is one row shorter, with the same column count. Rows before
            // rowToRemove keep their index and later rows move up by one. Removing row 3 from a
            // 10-row matrix gives 9 rows, with old rows 4 to 9 now at 3 to 8.
            string[,] newArray = new string[originalArray.GetLength(0) - 1, originalArray.GetLength(1)];

            int row = 0;
            for (int i = 0; i < originalArray.GetLength(0); i++)
            {
                if (i != rowToRemove)
                {
                    int col = 0;
                    int x;
                    for (x = 0; x < originalArray.GetLength(1); x++)
                    {
                        newArray[row, col] = originalArray[i, x];
                        col += 1;
                    }
                    row += 1;
                }

            }
            // These two edits always target row 2, columns 0 and 1, whichever row was removed. Row
            // 2 is the second item row and comes before a removed row 3, so its index does not
            // change. The result must keep at least three rows and both cells must be non-null, or
            // this throws.
            newArray[2, 0] = newArray[2, 0].Replace("AMT_13_1", "");
            newArray[2, 1] = newArray[2, 1].Replace("AMT_13_2", "");
            return newArray;
        }
        /// <summary>
        /// Get the tax slip definition T5007.
        /// </summary>
        /// <returns>An array with the contents of the tax slip definition T5007.</returns>
        internal static string[,] T5007Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T5007Def")); } }
		/// <summary>
		/// Get the tax slip definition T5006.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T5006.</returns>
		internal static string[,] T5006Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T5006Def")); } }
		/// <summary>
		/// Get the tax slip definition T5008.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T5008.</returns>
		internal static string[,] T5008Def
        {
            get
            {
                string[,] listMatrix = GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T5008Def"));
                if (FormsMgr.EngineMgr != null)
                {
                    // Same row 3 removal as T5Def when the engine manager is present and not set
                    // for 2008.
                    if (!FormsMgr.EngineMgr.IsFor2008)
                    {
                        return RemoveRowFromMatrix(listMatrix, 3);
                    }
                }
                return listMatrix;
            }
        }
        /// <summary>
        /// Get the tax slip definition T3.
        /// </summary>
        /// <returns>An array with the contents of the tax slip definition T3.</returns>
        internal static string[,] T3Def
        {
            get
            {
                string[,] listMatrix = GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T3Def"));
                if (FormsMgr.EngineMgr != null)
                {
                    // Same row 3 removal as T5Def when the engine manager is present and not set
                    // for 2008.
                    if (!FormsMgr.EngineMgr.IsFor2008)
                    {
                        return RemoveRowFromMatrix(listMatrix, 3);
                    }
                }
                return listMatrix;
            }
        }
        /// <summary>
        /// Get the tax slip definition T5013.
        /// </summary>
        /// <returns>An array with the contents of the tax slip definition T5013.</returns>
        internal static string[,] T5013Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T5013Def")); } }
		/// <summary>
		/// Get the tax slip definition T10.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T10.</returns>
		internal static string[,] T10Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T1204_T10Def")); } }
		/// <summary>
		/// Get the tax slip definition T1204.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T1204.</returns>
		internal static string[,] T1204Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T1204_T10Def")); } }
		/// <summary>
		/// Get the tax slip definition RentAssit.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RentAssit.</returns>
		internal static string[,] RentAssitDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RentAssitDef")); } }
		/// <summary>
		/// Get the tax slip definition PRPP.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition PRPP.</returns>
		internal static string[,] PRPPDef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.PRPPDef")); } }
		/// <summary>
		/// Get the tax slip definition T2202.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition T2202.</returns>
		internal static string[,] T2202Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.T2202Def")); } }
		/// <summary>
		/// Get the tax slip definition Alimony.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition Alimony.</returns>
		internal static string[,] Alimony { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.AlimonyDef")); } }
		/// <summary>
		/// Get the tax slip definition RL1.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL1.</returns>
		internal static string[,] RL1Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL1Def")); } }
		/// <summary>
		/// Get the tax slip definition _RL1O.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition _RL1O.</returns>
		internal static string[,] _RL1ODef { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type._RL1ODef")); } }
		/// <summary>
		/// Get the tax slip definition RL2.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL2.</returns>
		internal static string[,] RL2Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL2Def")); } }
		/// <summary>
		/// Get the tax slip definition RL22.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL22.</returns>
		internal static string[,] RL22Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL22Def")); } }
		/// <summary>
		/// Get the tax slip definition RL5.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL5.</returns>
		internal static string[,] RL5Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL5Def")); } }
		/// <summary>
		/// Get the tax slip definition RL6.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL6.</returns>
		internal static string[,] RL6Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL6Def")); } }
		/// <summary>
		/// Get the tax slip definition RL7.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL7.</returns>
		internal static string[,] RL7Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL7Def")); } }
		/// <summary>
		/// Get the tax slip definition RL8.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL8.</returns>
		internal static string[,] RL8Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL8Def")); } }
		/// <summary>
		/// Get the tax slip definition RL25.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL25.</returns>
		internal static string[,] RL25Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL25Def")); } }
		/// <summary>
		/// Get the tax slip definition RL3.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL3.</returns>
		internal static string[,] RL3Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL3Def")); } }
		/// <summary>
		/// Get the tax slip definition RL4.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL4.</returns>
		internal static string[,] RL4Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL4Def")); } }
		/// <summary>
		/// Get the tax slip definition RL10.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL10.</returns>
		internal static string[,] RL10Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL10Def")); } }
		/// <summary>
		/// Get the tax slip definition RL16.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL16.</returns>
		internal static string[,] RL16Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL16Def")); } }
		/// <summary>
		/// Get the tax slip definition RL18.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL18.</returns>
		internal static string[,] RL18Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL18Def")); } }
		/// <summary>
		/// Get the tax slip definition RL19.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL19.</returns>
		internal static string[,] RL19Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL19Def")); } }
		/// <summary>
		/// Get the tax slip definition RL20.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL20.</returns>
		internal static string[,] RL20Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL20Def")); } }
		/// <summary>
		/// Get the tax slip definition RL26.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL26.</returns>
		internal static string[,] RL26Def { get { return GetTslipMatrix(TSlipDefinitions.GetXmlNode("TslipDefinition.Type.RL26Def")); } }

        #endregion
        #region ArrayList of filled Tslips

		/// <summary>
		/// Get the tax slip definition RL1O.
		/// </summary>
		/// <returns>An array with the contents of the tax slip definition RL1O.</returns>
		public static string[,] RL1ODEF { get { return _RL1ODef; } }
		/// <summary>
		/// Make a list of filled tax slip definitions.
		/// </summary>
		/// <returns>A new ordered collection of the tax slip definitions in this instance of the system.</returns>
		public static ArrayList TslipFilledInfoList()
        {
            // Only the T-series slips are checked, and in this order, which is also the order of
            // the returned list. RC62, T2202 and the RL definitions are not included.
            CP_EngineMgr engMgr = FormsMgr.EngineMgr;
            ArrayList tslipsList = new ArrayList();

            // build the list

            AddFilledList(tslipsList, engMgr, T4Def);
            AddFilledList(tslipsList, engMgr, T4ADef);
            AddFilledList(tslipsList, engMgr, T4EDef);
            AddFilledList(tslipsList, engMgr, T4RSPDef);
            AddFilledList(tslipsList, engMgr, T4RIFDef);
            AddFilledList(tslipsList, engMgr, T4PSDef);
            AddFilledList(tslipsList, engMgr, T4AOASDef);
            AddFilledList(tslipsList, engMgr, T4APDef);
            AddFilledList(tslipsList, engMgr, T4ARCA);
            AddFilledList(tslipsList, engMgr, T5Def);
            AddFilledList(tslipsList, engMgr, T5006Def);
            AddFilledList(tslipsList, engMgr, T5007Def);
            AddFilledList(tslipsList, engMgr, T5008Def);
            AddFilledList(tslipsList, engMgr, T3Def);
            AddFilledList(tslipsList, engMgr, T5013Def);
            AddFilledList(tslipsList, engMgr, T10Def);
            
            return tslipsList;
        }

        private static bool Nzero(double val)
        {
            // Anything within 0.0001 of zero counts as zero. For example, 0.00005 and -0.0001
            // count as zero, while 0.0002 does not.
            return ((val < -0.0001) || (val > 0.0001));
        }

        private static void AddFilledList(ArrayList tslipsList, CP_EngineMgr engMgr, string[,] TslipDef)
        {
            // This records, for one slip type, the ids of table rows that have at least one
            // non-zero INCM amount. Only INCM entries count, not INCM_OR_ZERO, INCM_CB, BOX98 or
            // EMPTY. At most one CP_TslipInfo is added to tslipsList per call.
            CP_TslipInfo tslipInfo = new CP_TslipInfo();
			tslipInfo.tslip = TslipDef[0, 0];
			tslipInfo.tableName = TslipDef[0, 3];

            // Row 0 of the definition supplies the slip type and table name. Item rows start at 1,
            // and their column 3 is the key passed to GetValue.
            DataTable tbl = engMgr.GetTable(tslipInfo.tableName);

            // go through each row in the table to see if it is not empty
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // skip row if it should be empty
                int id = engMgr.GetFirstID(tbl, i);

                // go through the list of values we want, as long as one is non-zero, the tslip is filled
				for (int j = 1; j < TslipDef.GetLength(0); j++)
				{
                    if (TslipDef[j, (int)NL_Control.CONTROL_USAGE].Equals(TslipControlUsages.INCM))
                    {
						if (Nzero(engMgr.GetValue(tslipInfo.tableName, TslipDef[j, 3], id)))
						{
							// The break stops at the first non-zero amount, so each id is added at
							// most once.
							tslipInfo.idList.Add(id);
							break;
						}
                    }
				}
            }
            // if no items in the list, do not add the id to the array
            if (tslipInfo.idList.Count != 0)
                tslipsList.Add(tslipInfo);
        }

        /// <summary>/// Process all the records in a table for printing tax slip information.</summary>
		public static void AddTslipPrintInfo(CP_FormsMgr frmMgr, CP_EngineMgr engMgr)
		{
            // T4 Definitions ---------------------------
            AddTslipPrintInfo(frmMgr, engMgr, T4Def);
            AddTslipPrintInfo(frmMgr, engMgr, T4ADef);
            AddTslipPrintInfo(frmMgr, engMgr, T4EDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4RSPDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4RIFDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4PSDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4AOASDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4APDef);
            AddTslipPrintInfo(frmMgr, engMgr, T4ARCA);

            AddTslipPrintInfo(frmMgr, engMgr, T5Def);
            AddTslipPrintInfo(frmMgr, engMgr, T5006Def);
            AddTslipPrintInfo(frmMgr, engMgr, T5007Def);
            AddTslipPrintInfo(frmMgr, engMgr, T5008Def);
            AddTslipPrintInfo(frmMgr, engMgr, T3Def);
            AddTslipPrintInfo(frmMgr, engMgr, T5013Def);
            AddTslipPrintInfo(frmMgr, engMgr, T10Def);


            // The RL1 layout is queued after all T-series slips, and only outside Quebec. The
            // order of these calls is the order in which the form manager receives them.
            if (!engMgr.Province.Equals(PR_Enums.ProvinceCode.Quebec)) // RL
            {
                AddTslipPrintInfo(frmMgr, engMgr, RL1Def);
            }
        }

		/// <summary>
		/// Make the filled tax slip information for one tax slip type.
		/// </summary>
		/// <param name="tslip">The tax slip.</param>
		/// <returns>A definition list for a tax slip.</returns>
		public static CP_TslipInfo TslipFilledInfoList(string tslip)
        {
            CP_EngineMgr engMgr = FormsMgr.EngineMgr;
            ArrayList tslipsList = new ArrayList();

            // build the list

            switch (tslip)
            {
                case "T4":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4Def);
                    break;
                case "T4A":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4ADef);
                    break;
                case "T4E":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4EDef);
                    break;
                case "T4RSP":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4RSPDef);
                    break;
                case "T4RIF":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4RIFDef);
                    break;
                case "T4PS":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4PSDef);
                    break;
                case "T4AOAS":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4AOASDef);
                    break;
                case "T4P":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4APDef);
                    break;
                case "T4ARCA":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T4ARCA);
                    break;
                case "T5":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T5Def);
                    break;
                case "T5006":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T5006Def);
                    break;
                case "T5007":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T5007Def);
                    break;
                case "T5008":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T5008Def);
                    break;
                case "T3":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T3Def);
                    break;
                case "T5013":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T5013Def);
                    break;
                case "T1204":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.T10Def);
                    break;
                case "RENTASSIT":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL1Def);
                    break;
                case "RL1":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL2Def);
                    break;
                case "RL1O":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL3Def);
                    break;
                case "RL16":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL4Def);
                    break;
                case "RL18_DAYCARE":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL5Def);
                    break;
                case "RL19_TUITION":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL6Def);
                    break;
                case "RL18_ADOPTION":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL7Def);
                    break;
                case "RL19_TUITIONR":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL8Def);
                    break;
                case "RL19_TUITIONU":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL10Def);
                    break;
                case "RL20":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL16Def);
                    break;
                case "RL18":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL18Def);
                    break;
                case "RL19":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL19Def);
                    break;
                case "RENEWED":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL20Def);
                    break;
                case "RAP":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL22Def);
                    break;
                case "RAP_AMD":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL25Def);
                    break;
                case "INTERNET":
                    AddFilledList(tslipsList, engMgr, TSlipDefinitions.RL26Def);
                    break;
            }
            // AddFilledList adds at most one entry, so the count is 0 or 1. Null means either no
            // row holds a non-zero INCM amount or the name matched no case. Names are matched
            // case-sensitively.
            return tslipsList.Count == 1 ? tslipsList[0] as CP_TslipInfo : null;
        }

        /// <summary>/// These Tax Slips can only be used for Prov type "Qc".  Doesnt always use "can" definition.</summary>
		public static void AddTslipPrintInfo_QC(CP_FormsMgr frmMgr, CP_EngineMgr engMgr)
		{
			// RL1Def and RL2Def are queued for every province. _RL1ODef is queued only for Quebec
			// and goes between them. The remaining RL layouts follow only for Quebec, in the order
			// listed.
			bool isQuebecProvince = engMgr.Province.Equals(PR_Enums.ProvinceCode.Quebec);
			AddTslipPrintInfo(frmMgr, engMgr, RL1Def);
			if(isQuebecProvince){
				AddTslipPrintInfo(frmMgr, engMgr, _RL1ODef);
			}
			AddTslipPrintInfo(frmMgr, engMgr, RL2Def);
			
			if (!isQuebecProvince)
			{
				return; //Only Quebec Province would fill-up these tax slips.
			}

			AddTslipPrintInfo(frmMgr, engMgr, RL22Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL5Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL6Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL7Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL8Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL25Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL3Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL4Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL10Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL16Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL18Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL19Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL20Def);
			AddTslipPrintInfo(frmMgr, engMgr, RL26Def);
		}

		/// <summary>
		/// Generate tax definitions from the form in a string of characters representing the definition. Provide the point, a name and page number
		/// . To collect information about a tslip, T4, T5, RC62, etc,...
		/// </summary>
		/// <param name="frmMgr">The form manager.</param>
		/// <param name="engMgr">The engine manager.</param>
		/// <param name="name">The name of the tslip.</param>
		/// <param name="id">The point information of the tslip information to collect.</param>
		public static void AddTslipDisplayInfo(CP_FormsMgr frmMgr, CP_EngineMgr engMgr, string name, int id)
		{
			// Names are matched case-sensitively, and an unmatched name adds nothing. RC62 and
			// T2202 can be reached here, although neither the print list nor the filled list
			// includes them.
			switch (name)
			{
				case "T4":
					AddTslipDisplayInfo(frmMgr, engMgr, T4Def, id);
					break;
				case "T4A":
					AddTslipDisplayInfo(frmMgr, engMgr, T4ADef, id);
					break;
				case "T4E":
					AddTslipDisplayInfo(frmMgr, engMgr, T4EDef, id);
					break;
				case "T4RSP":
					AddTslipDisplayInfo(frmMgr, engMgr, T4RSPDef, id);
					break;
				case "T4RIF":
					AddTslipDisplayInfo(frmMgr, engMgr, T4RIFDef, id);
					break;
				case "T4PS":
					AddTslipDisplayInfo(frmMgr, engMgr, T4PSDef, id);
					break;
				case "T4AOAS":
					AddTslipDisplayInfo(frmMgr, engMgr, T4AOASDef, id);
					break;
				case "T4P":
					AddTslipDisplayInfo(frmMgr, engMgr, T4APDef, id);
					break;
				case "T4ARCA":
					AddTslipDisplayInfo(frmMgr, engMgr, T4ARCA, id);
					break;
				case "T5":
					AddTslipDisplayInfo(frmMgr, engMgr, T5Def, id);
					break;
				case "T5006":
					AddTslipDisplayInfo(frmMgr, engMgr, T5006Def, id);
					break;
				case "T5007":
					AddTslipDisplayInfo(frmMgr, engMgr, T5007Def, id);
					break;
				case "T5008":
					AddTslipDisplayInfo(frmMgr, engMgr, T5008Def, id);
					break;
				case "T3":
					AddTslipDisplayInfo(frmMgr, engMgr, T3Def, id);
					break;
				case "T5013":
					AddTslipDisplayInfo(frmMgr, engMgr, T5013Def, id);
					break;
				case "T1204":
					AddTslipDisplayInfo(frmMgr, engMgr, T10Def, id);
					break;
				case "RC62":
					AddTslipDisplayInfo(frmMgr, engMgr, RC62Def, id);
					break;
				case "T2202":
					AddTslipDisplayInfo(frmMgr, engMgr, T2202Def, id);
					break;
				case "RENTASSIT":
					AddTslipDisplayInfo(frmMgr, engMgr, RL1Def, id);
					break;
				case "RL1":
					AddTslipDisplayInfo(frmMgr, engMgr, RL2Def, id);
					break;
			}
		}

		/// <summary>
		/// Generate tax definitions from the form in a two dimensional array on the table, key name and key value. Provide the point, a name and page number
		/// . This version collects tslips from a selection of tslips, as in an array. Such as, T4, 34 T4 tslips passed as an array.
		/// Or, not specified which selects all T4's in the tax file.
		/// </summary>
		/// <param name="frmMgr">The form manager.</param>
		/// <param name="engMgr">The engine manager.</param>
		/// <param name="TslipDef">An array of the tslip definition to collect.</param>>
		private static void AddTslipPrintInfo(CP_FormsMgr frmMgr, CP_EngineMgr engMgr, string[,] TslipDef)
        {
            bool filledTslip = false;

            // set up the tslip info
            string TableName = TslipDef[0, 3];
            string TslipType = TslipDef[0, 0];
            DataTable tbl = engMgr.GetTable(TableName);

			// go through each row in the table to see if it is not empty
			for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // The flag is reset for each table row, so each row is judged only on its own
                // entries.
                filledTslip = false;
                // skip row if it should be empty
                int id = engMgr.GetFirstID(tbl, i);

                // create a matching display row list
                UL_DisplayRowList rowList = new UL_DisplayRowList();
				// check go through list of selected tslip definition items to add to display row list.
				for (int j = 1; j < TslipDef.GetLength(0); j++)
				{
					// Only INCM_OR_ZERO, INCM and INCM_CB entries set filledTslip. BOX98 and EMPTY
					// entries are added to the row list but never make a row printable on their
					// own. Any other usage is ignored.
					switch (TslipDef[j, (int)NL_Control.CONTROL_USAGE])
					{
						case TslipControlUsages.INCM_OR_ZERO:
							{
								string data = engMgr.GetData(TableName, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX], id);
								// An empty string counts as no data. A stored null date is skipped
								// as well, so it never marks the row as filled.
								if (data.Length > 0)
								{
									// need to parse the data as a date separately
									if (data.Equals(CP_Const.NullDate)) { continue; } // skip empty dates

                                    rowList.Add(new CP_DisplayInfo(TslipDef[j, (int)NL_Control.CONTROL_PDF_FLD_IDX]
                                                                   , TslipDef[j, (int)NL_Control.CONTROL_BOXNO]
                                                                   , TslipDef[j, (int)NL_Control.CONTROL_NAME], TableName
                                                                   , TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX]
                                                                   , TslipDef[j, (int)NL_Control.CONTROL_USAGE], id));
									filledTslip = true;
								}
							}
							break;
						case TslipControlUsages.INCM:
						case TslipControlUsages.INCM_CB:
							{
								// This checks for exactly zero, while AddFilledList uses the Nzero
								// tolerance. A value such as 0.00005 is printed here, but on its
								// own it does not make the slip count as filled there. Inside the
								// switch, continue moves to the next definition row.
								if (engMgr.GetValue(TableName, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX], id) == 0) continue; // skip zeros
								rowList.Add(new CP_DisplayInfo(TslipDef[j, (int)NL_Control.CONTROL_PDF_FLD_IDX]
									, TslipDef[j, (int)NL_Control.CONTROL_BOXNO], TslipDef[j, (int)NL_Control.CONTROL_NAME], TableName
									, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX]
									, TslipDef[j, (int)NL_Control.CONTROL_USAGE], id));
								filledTslip = true;
							}
							break;
						case TslipControlUsages.BOX98:
							{
								// The entry is included only when the stored text starts with
								// CP_Atts.On. Including it does not set filledTslip.
								if (!engMgr.GetData(TableName, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX], id).StartsWith(CP_Atts.On))
								{
									continue;
								}
								else
								{
									rowList.Add(new CP_DisplayInfo(TslipDef[j, (int)NL_Control.CONTROL_PDF_FLD_IDX]
										, TslipDef[j, (int)NL_Control.CONTROL_BOXNO], TslipDef[j, (int)NL_Control.CONTROL_NAME], TableName
										, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX]
										, TslipDef[j, (int)NL_Control.CONTROL_USAGE], id));
								}
							}
							break;
						case TslipControlUsages.EMPTY:
							{
								// The entry is included when GetNonZeroCount reports any non-zero
								// value for the key. Like BOX98, it does not set filledTslip.
								if (engMgr.GetNonZeroCount(TableName, TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX], id) != 0)
									rowList.Add(new CP_DisplayInfo(
                                        TslipDef[j, (int)NL_Control.CONTROL_PDF_FLD_IDX]
                                        , TslipDef[j, (int)NL_Control.CONTROL_BOXNO]
                                        , TslipDef[j, (int)NL_Control.CONTROL_NAME], TableName
                                        , TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX]
                                        , TslipDef[j, (int)NL_Control.CONTROL_USAGE], id));
							}
							break;
						default:
							break;
					}
				}
				// A row goes to the form manager only if at least one amount or data entry was
				// added. TslipType stays set until the first printed row, so only that row carries
				// the slip type. Rows skipped before it do not use it up.
				if (filledTslip)
				{
					// The caption is the header name, the one-based id and a fixed suffix. For
					// example, name "T4" with id 0 gives "T4/1/ [".
					frmMgr.AddPrintInfo(TslipType, TslipDef[0, 1], TslipDef[0, 2] + "/" + (id + 1).ToString() + "/ [", rowList);
					TslipType = "";// fill in the empty on all other pages than the first page.
				}
			}
		}

		/// <summary>
		/// Add a definition that is in a string to the tax definition list to be generated later. Provide the point, a name and page number
		/// . To collect information about a tslip, T4, T5, RC62, etc,...
		/// </summary>
		/// <param name="frmMgr">The form manager.</param>
		/// <param name="engMgr">The engine manager.</param>
		/// <param name="TslipDef">An array of definition data.</param>>
		/// <param name="id">The point information of the tslip information to collect.</param>
		private static void AddTslipDisplayInfo(CP_FormsMgr frmMgr, CP_EngineMgr engMgr, string[,] TslipDef, int id)
        {
            string TableName = TslipDef[0, 3];
            string TslipType = TslipDef[0, 0];

            UL_DisplayRowList rowList = new UL_DisplayRowList();

            // check go through the selected tslip definitions we need to add to this display row list, based on what
            // point information we want to display and return.

            for (int j = 1; j < TslipDef.GetLength(0); j++)
            {
                // Every entry with one of the five known usages is listed whatever its stored
                // value, so zero and empty fields still appear. Entries with other usages are left
                // out.
                switch (TslipDef[j, (int)NL_Control.CONTROL_USAGE])
                {
                    case TslipControlUsages.INCM:
                    case TslipControlUsages.INCM_OR_ZERO:
                    case TslipControlUsages.INCM_CB:
                    case TslipControlUsages.BOX98:
                    case TslipControlUsages.EMPTY:
                        {
                            rowList.Add(new CP_DisplayInfo(TslipDef[j, (int)NL_Control.CONTROL_PDF_FLD_IDX]
                                           , TslipDef[j, (int)NL_Control.CONTROL_BOXNO], TslipDef[j, (int)NL_Control.CONTROL_NAME], TableName
                                           , TslipDef[j, (int)NL_Control.CONTROL_KEY_NAME_IDX]
                                           , TslipDef[j, (int)NL_Control.CONTROL_USAGE], id));
                        }
                        break;
                    default:
                        break;
                }
            }
            // Unlike printing, this always passes the slip type and always calls AddDisplayInfo,
            // even when the row list is empty.
            frmMgr.AddDisplayInfo(TslipType, TslipDef[0, 1], TslipDef[0, 2] + "/" + (id + 1).ToString() + "/ [", rowList);
        }
        #endregion
    }
}
