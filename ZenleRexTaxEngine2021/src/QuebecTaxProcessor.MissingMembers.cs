using System.Data;
using System.Xml;
using MRQXML = ZenleRex.TaxEngine2021.MRQXML;

namespace ZenleRex.TaxEngine2021
{
    // Members the Quebec pieces call and no piece declares. Where nothing tells what a step
    // computes, the smallest body its callers accept.
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        private static class Localization
        {
            /// <summary>
            /// ChkCh holds the text of key 899, the same key the TP10 and schedule H tests pass to
            /// StartsWith.
            /// </summary>
            public static readonly string ChkCh = A.MU.R(899);
            public const string Comma = ",", TPJ_fedB_40 = "_fed6_b40_value";
        }
        private static class cdProductVersion { public const ProductVersionType CURRENT_PRODUCT_VERSION = ProductVersionType.NETFILE; }
        protected new static class ProductVersion { public const ProductVersionType Standard = ProductVersionType.NETFILE; }

        private const string strZero = "0", strSpace = " ", strMISSING = "", strL32 = "", strTC5_1 = "", strA1 = "", strB = "", strC = "";
        private const string OntarioMattchTP212 = "212";
        /// <summary>
        /// strE and strH are read from KF on every access rather than fixed, so they follow the
        /// names of those tables.
        /// </summary>
        private string strE => KF.TP78.TableName;
        private string strH => KF.TP752_0_0_6.TableName;
        private TaxQCDataRep.TP_DDataTable Data428 => KF.TP_D;

        private bool IsChecked(DataRow row, DataColumn col) { return IsChecked(row, col.ColumnName); }

        /// <summary>Days from start to end (inclusive) that fall in the given year.</summary>
        private int HGR(int year, string start, string end)
        {
            // Both strings are parsed with the invariant culture, and a string that does not parse
            // throws FormatException.
            System.DateTime s = System.DateTime.Parse(start, System.Globalization.CultureInfo.InvariantCulture), e = System.DateTime.Parse(end, System.Globalization.CultureInfo.InvariantCulture);
            // Clamping only pulls dates into the year. A start after the year or an end before it
            // is left as is and caught by the e < s test.
            if (s.Year < year) s = new System.DateTime(year, 1, 1);
            if (e.Year > year) e = new System.DateTime(year, 12, 31);
            // For 2021, the range 2020-12-15 to 2021-01-10 is clamped to 2021-01-01 to 2021-01-10
            // and gives 10. Two dates both in 2022 give 0, because the end is clamped to
            // 2021-12-31, which is before the start.
            return e < s ? 0 : (e - s).Days + 1;
        }

        private void InitializeQCData() { }
        private void InitializeQCTables() { }
        private string UQR(string rel) { return rel; }
        private string LUR(string table) { return table; }
        private string WQR(string value) { return value; }
        private DataTable MQR(DataTable table) { return table; }
        private double TGR(double amount) { return amount; }
        private void MUR(int index) { }
        private void LAR(int index) { }
        private bool RequireTP59(int index) { return false; }
        private bool HasTP64_3(int index, bool spouse) { return false; }
        private bool RequireTP59S => false;
        private bool RequireTP59S_Part3 => false;
        private bool RequireVD358 => false;
        private bool RequireTP350_1 => false;
        private bool DSR => false;
        private bool KQR => true;
        private bool ZQR => true;
        private double OQR => DF.Line105;
        private string YQR => "";
        private const int KUR = 0, FUR = 0, NUR = 0, VUR = 0, IUR = 0, UUR = 0;
        private void JUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[] a) { }
        private void GUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[] a) { }
        private void PUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[] a) { }
        private void DUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[] a) { }
        private void HUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[] a) { }
        private void QUR(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[] a) { }
        private void EER(XmlDocument doc) { }
        private void RQ_Validate(XmlDocument doc) { }
        private void QER(System.Collections.Specialized.StringCollection m) { }
        private void TER(System.Collections.Specialized.StringCollection m) { }
        private void KGR(System.Collections.Specialized.StringCollection m) { }
        private void ZAR(System.Collections.Specialized.StringCollection m) { }
        private double PSR() { return 0; }
        private void DER() { }
        private void DQR() { }
        private void EGR() { }
        private void FER() { }
        private void FSR() { }
        private void GAR() { }
        private void HER() { }
        private void HQR() { }
        private void IAR() { }
        private void KER() { }
        private void OAR() { }
        private void RUR() { }
        private void TAR() { }
        private void VSR() { }
        private void WAR() { }
        private void XUR() { }
    }
}
