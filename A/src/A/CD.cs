using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TDF;

namespace A
{
	/// <summary>
	/// The result step of the Québec tax-file wizard (OX). E asks the consent (YX), downloads the chosen taxpayer's tax
	/// file through CX with the birth date and password, converts it (DossierFiscalConverter), enters its entries into
	/// the return (FO lists them, ZO merges each into its slip) and lists CX's messages, its refusal included, or the
	/// conversion's error.
	/// </summary>
	public class CD : UserControl
	{
		private ListBox messageList = new ListBox();
		public Func<YX, DialogResult> AskConsent = consent => consent.ShowDialog();

		public CD()
		{
			messageList.Dock = DockStyle.Fill;
			Controls.Add(messageList);
		}

		public ListBox.ObjectCollection Messages { get { return messageList.Items; } }

		public void E(string birthDate, string password)
		{
			YX consent = new YX();
			if (AskConsent(consent) != DialogResult.OK || consent.MZ == -1)
			{
				return;
			}
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.ProgressChanged += (sender, e) => messageList.Items.Add(e.UserState);
			ZenleRex.TDF_SOAP.DossierFiscal dossier;
			PX result;
			try
			{
				result = new CX().U(worker, consent.MZ, birthDate, password, out dossier);
			}
			catch (Exception ex)
			{
				result = new PX(false, ex.Message);
				dossier = null;
			}
			if (!result.Success || dossier == null)
			{
				if (!messageList.Items.Contains(result.ErrorMsg)) messageList.Items.Add(result.ErrorMsg);
				return;
			}
			// Each section fills its table's first row for its first slip: the data set is built as DocPreview builds it.
			TDFDataRep dataRep = ZenleRex.DocPreview.createTDFTable();
			try
			{
				new DossierFiscalConverter().ConvertDossierFiscal(dossier, dataRep);
			}
			catch (Exception ex)
			{
				// A file that cannot be converted is listed like a refusal, and nothing is entered.
				messageList.Items.Add(ex.Message);
				return;
			}
			ZO importer = new ZO(TaxApplication.CurrentEngineManager);
			foreach (MO entry in FO.M(dataRep).Values)
			{
				if (!importer.L(entry)) importer.M(entry);
			}
		}
	}
}
