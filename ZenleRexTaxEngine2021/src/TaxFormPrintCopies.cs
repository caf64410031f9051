using System.Linq;

namespace ZenleRex.TaxEngine2021
{
    // The copies of the rental and business forms as the forms manager lists them for printing (002's ProfileSettings
    // and its file sets): SBL clears the numbers, MBL numbers a copy that prints, and the page groups of a
    // copy that prints (HasBaseFiles, HasOptionalFiles, HasExtraFile, HasLibraryFiles) are printed with it.
    public partial class TaxFormProcessor
    {
        /// <summary>The current return's copy at that row of the form prints.</summary>
        protected static bool Prints(string form, int row)
        {
            TaxFormProcessor p = TaxApplication.CurrentEngineManager.DataCache == null ? null : TaxApplication.CurrentEngineManager.GetProcessor(form, row);
            return p != null && p.ShouldPrint;
        }
    }

    public partial class TaxFormT776Processor
    {
        private const string FORM = "T776";

        private static readonly int[] printNumbers = Enumerable.Repeat(-1, T776COUNT).ToArray();

        public static void SBL() { for (int i = 0; i < printNumbers.Length; i++) printNumbers[i] = -1; }

        public void MBL(int number) { printNumbers[row] = number; }

        public static bool HasBaseFiles(int row) { return Prints(FORM, row); }

        public static bool HasOptionalFiles(int row) { return HasBaseFiles(row); }

        public static bool HasExtraFile(int row) { return HasBaseFiles(row); }
    }

    public partial class TaxFormT2124Processor
    {
        private const string FORM = "T2124";

        private static readonly int[] printNumbers = Enumerable.Repeat(-1, LAST_BUSINESS_ID).ToArray();

        public static void SBL() { for (int i = 0; i < printNumbers.Length; i++) printNumbers[i] = -1; }

        public void MBL(int number) { printNumbers[row] = number; }

        public static bool HasBaseFiles(int row) { return Prints(FORM, row); }

        public static bool HasOptionalFiles(int row) { return HasBaseFiles(row); }

        public static bool HasExtraFile(int row) { return HasBaseFiles(row); }

        public static bool HasLibraryFiles(int row) { return HasBaseFiles(row); }
    }
}
