/*
 * Host-side contract the tax return code calls to reach the user interface. It covers access to
 * the return explorer, capability flags and password prompting, error and message display, cursor
 * and title updates, and notices that a return UI was created, loaded or selected.
 */
using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
	public interface ITaxReturnsMgr
	{
        ITaxExplorer TaxFileExplorer {
			get;
		}

		bool Enterprise {
			get;
		}

		/* Some UIs do not have the database services */
		bool DBServicesEnabled {
			get;
		}

		bool SupportsGetPassword {
			get;
		}

		string Password {
			get;
		}

		bool OpeningBackupFile {
			get;
			set;
		}

		void SetCursor(bool busy);
		
		void ReportError(string msgE, string msgF, ZenleRex.TaxEngine2021.TaxEngineSeverity sev);

		bool ShowMessage(string title, string message);

		string GetPassword(string errMsg, string backupLink, out int ret);


		void CreateReturnUI();

		void SetTitle(string title);

		void ReturnLoaded(bool isNewRet);

		void ReturnSelected(int sin, TaxProcessor proc);

		void InitT183();
	}
}
