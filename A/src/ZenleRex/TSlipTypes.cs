using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace ZenleRex
{
    // The slip definitions (TSlipDefinitions) reach the return and the forms manager under the
    // names of an older version of the program. These are those names, over the return (TaxEngineManager).

    /// <summary>The columns of a slip definition's matrix (see TSlipDefinitions.GetTslipMatrix).</summary>
    public enum NL_Control { CONTROL_NAME, CONTROL_PDF_FLD_IDX, CONTROL_BOXNO, CONTROL_KEY_NAME_IDX, CONTROL_USAGE }

    /// <summary>The usages a definition item gives in its usage column.</summary>
    public static class TslipControlUsages
    {
        public const string INCM = "INCM", INCM_OR_ZERO = "INCM_OR_ZERO", INCM_CB = "INCM_CB", BOX98 = "BOX98", EMPTY = "EMPTY";
    }

    public static class CP_Const { public const string NullDate = "00000000"; }   // dates are yyyyMMdd text
    public static class CP_Atts { public const string On = "1"; }                  // a ticked box reads "1"
    public static class PR_Enums { public static class ProvinceCode { public const string Quebec = "QC"; } }
    public enum P_ProvinceType { ON }

    /// <summary>The current return, as the slip definitions read it; null while no return is open.</summary>
    public static class FormsMgr
    {
        public static CP_EngineMgr EngineMgr
        {
            get { return TaxApplication.CurrentEngineManager == null ? null : new CP_EngineMgr(TaxApplication.CurrentEngineManager); }
        }
    }

    /// <summary>A return's slip tables: rows are read by their index, province by its symbol.</summary>
    public class CP_EngineMgr
    {
        readonly TaxEngineManager engine;
        public CP_EngineMgr(TaxEngineManager engine) { this.engine = engine; }
        public static implicit operator CP_EngineMgr(TaxEngineManager engine) { return new CP_EngineMgr(engine); }
        public string Province { get { return engine.ProvSymbol; } }
        public bool IsProvinceEnabled(P_ProvinceType province, bool spouse = true) { return Province == province.ToString(); }
        // The program is the 2021 one: the 2008 slip layouts never apply.
        public bool IsFor2008 { get { return false; } }
        public DataTable GetTable(string table) { return engine.GetTable(table); }
        public int GetFirstID(DataTable table, int row) { return row; }
        public double GetValue(string table, string column, int row) { return engine.GetValue(table, column, row); }
        public string GetData(string table, string column, int row) { return engine.GetString(table, column, row); }
        public int GetNonZeroCount(string table, string column, int row) { return GetValue(table, column, row) != 0 ? 1 : 0; }
    }

    /// <summary>One slip type with the rows of its table that hold an amount.</summary>
    public class CP_TslipInfo
    {
        public string tslip, tableName;
        public ArrayList idList = new ArrayList();
    }

    /// <summary>One box of a slip to print or show: its PDF field, box, name, table, column, usage and row.</summary>
    public class CP_DisplayInfo
    {
        public readonly string PdfField, BoxNo, Name, Table, Column, Usage;
        public readonly int Id;
        public CP_DisplayInfo(string pdfField, string boxNo, string name, string table, string column, string usage, int id)
        {
            PdfField = pdfField; BoxNo = boxNo; Name = name; Table = table; Column = column; Usage = usage; Id = id;
        }
    }

    public class UL_DisplayRowList : List<CP_DisplayInfo> { }

    /// <summary>Collects the slip pages to print and to show, each with its type, page, caption and boxes.</summary>
    public class CP_FormsMgr
    {
        public readonly ArrayList PrintInfo = new ArrayList(), DisplayInfo = new ArrayList();
        public void AddPrintInfo(string tslip, string page, string caption, UL_DisplayRowList rows) { PrintInfo.Add(new object[] { tslip, page, caption, rows }); }
        public void AddDisplayInfo(string tslip, string page, string caption, UL_DisplayRowList rows) { DisplayInfo.Add(new object[] { tslip, page, caption, rows }); }
    }
}
