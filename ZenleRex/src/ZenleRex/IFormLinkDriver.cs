using System;
using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
	/// <summary>
	/// Interface to side effects of actions in the TaxFormLink class.
	/// </summary>
	public interface IFormLinkDriver
	{
		/// <summary>
		/// Callbacks the tax form link actions use to reach the UI.
		/// </summary>
		void SetCursor(bool busy);

        void gotoTSlip(int indx);

        void gotoRL(int indx);
		
		void T1Page(int index);

		/// <summary>
		/// Confirm from user to copy to form.
		/// </summary>
		/// <param name="from">Name of form to copy from.</param>
		bool ConfirmCopy(string from);

		/// <summary>
		/// Must get user confirmation to clear...
		/// </summary>
		/// <param name="from">the form to clear.</param>
		bool ConfirmClear(string from);

		void ShowFS12Att();

		void ShowPS12Att();

		void ShowFS3Att();

		void ShowDetailedAmount(string table, string msgE, string msgF);

		/// <summary>
		/// Start the wizard.
		/// </summary>
		void StartWizard();

		void ShowT1Line104();

        void ShowTslipForm(string form);

        void ShowT1Line130();
        void ShowT1Line115();
        void AddTaxForm(string toForm);
        void ShowT1Line6802();
		/// <summary>
		/// isClear reports whether the user cleared the date instead of picking one.
		/// </summary>
		DateTime PickDate(DateTime maxDate, DateTime dateVal, out bool isClear);

        void ShowT1Line207();
        void ShowT1Line256();
        void ShowMedicaExp();
        void ShowRRSP();
        void ShowDEPS();
        void ShowMovingExpenses();
        void ShowFT777();
        void ShowFT776();


        void ShowTP128();
        void ShowFT2042();
        void ShowFT2124(int type);
        int PickDependantId();
        string PickDependantName();
        void ShowDonations();
        /// <summary>
        /// type picks which list is shown; tab, col and row locate the cell that receives the
        /// choice.
        /// </summary>
        void ListSelection(ListSelectionType type, string tab, string col, int row);
        void MaritalStatusChange();


        void ShowError(string error);
        /// <summary>
        /// Both languages are passed so the UI shows whichever matches the current form language.
        /// </summary>
        void ShowError(string enMsg, string frMsg, ZenleRex.TaxEngine2021.TaxEngineSeverity sev);
        void ShowNLInsert();
        void ShowLogging();

        void ShowMBL6130();
        void ShowTP1Line128();

        void FileT1013();
        void FileT1135();
        void ShowOntarioONBENHelp();
        void ShowCPT30();

        void HandleTSLIPButton(object sender);
        void ShowHelpMessage(string title, string msg);
        void ShowPensionOptimizer(bool isT10132);
        void ShowLRCodes();
        void PrintForm(string tab, string col);
        void ShowT1135_AT(string colName);
        void ShowHTTPpage(string url);
    }
}
