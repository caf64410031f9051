using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using ZenleRex;

namespace A
{
	/// <summary>
	/// The tax-data wizard (GX.NJ). Next on the first page downloads the year's tax data through 005's TX (the sign-in,
	/// then the slips) and lists TX's messages; the second page lists the return's taxpayer's downloaded items (CO.U),
	/// checked: all of them with completeData, else those the return lacks. Finish enters the checked items
	/// (TaxDataImporter; a training run, trainOnly, enters none), recalculates and redraws the views. After it
	/// closes, XQ holds the download's errors and GQ the items that could not be entered.
	/// </summary>
	public class TQ : Form
	{
		private TaxEngineManager returnData;
		private TaxProcessor processor;
		private JZ formsView;
		private App.Setup.DocumentExportBase view;
		private bool completeData, trainOnly;
		private WizardControl wizard = new WizardControl();
		private WizardPage downloadPage = new WizardPage();
		private WizardPage itemsPage = new WizardPage();
		private ListBox messageList = new ListBox();
		private CheckedListBox itemList = new CheckedListBox();
		private BackgroundWorker worker = new BackgroundWorker();
		private List<string> titles = new List<string>();
		public StringCollection XQ = new StringCollection();
		public StringCollection GQ = new StringCollection();

		public TQ(TaxEngineManager returnData, TaxProcessor processor, JZ formsView, App.Setup.DocumentExportBase view, bool offline, bool completeData, bool trainOnly)
		{
			this.returnData = returnData;
			this.processor = processor;
			this.formsView = formsView;
			this.view = view;
			this.completeData = completeData;
			this.trainOnly = trainOnly;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(560, 400);
			messageList.Dock = DockStyle.Fill;
			itemList.Dock = DockStyle.Fill;
			downloadPage.Controls.Add(messageList);
			itemsPage.Controls.Add(itemList);
			wizard.Dock = DockStyle.Fill;
			wizard.WizardPages.AddRange(new WizardPage[] { downloadPage, itemsPage });
			wizard.NextClick += OnNext;
			wizard.FinishClick += OnFinish;
			wizard.CancelClick += OnCancel;
			Controls.Add(wizard);
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += (sender, e) => TX.GetTaxData(worker, 2021).Wait();
			worker.ProgressChanged += OnProgress;
			worker.RunWorkerCompleted += (sender, e) => { wizard.EnableNextButton = WizardControl.Status.Default; if (ListItems(TX.taxpayerDataArray) > 0) wizard.SelectedIndex = 1; };
		}

		/// <summary>Next on the first page starts the download and stays there until it ends.</summary>
		private void OnNext(object sender, CancelEventArgs e)
		{
			if (wizard.SelectedIndex != 0) return;
			e.Cancel = true;
			if (worker.IsBusy) return;
			TX.taxpayerDataArray = null;
			wizard.EnableNextButton = WizardControl.Status.No;
			worker.RunWorkerAsync();
		}

		/// <summary>TX reports its steps with 0 and its failures with 10.</summary>
		private void OnProgress(object sender, ProgressChangedEventArgs e)
		{
			messageList.Items.Add(e.UserState);
			if (e.ProgressPercentage == 10) XQ.Add(Convert.ToString(e.UserState));
		}

		/// <summary>Lists the items of the return's taxpayer (CO.U, titled through CO.V); gives their count.</summary>
		internal int ListItems(TaxPayerData[] taxPayers)
		{
			itemList.Items.Clear();
			titles.Clear();
			CO.PO title = AddTitle;
			CO.V += title;
			try
			{
				foreach (TaxPayerData taxPayer in taxPayers ?? new TaxPayerData[0])
				{
					if (taxPayer.data_rep == null || Convert.ToString(taxPayer.user_id).TrimStart('0') != Convert.ToString(returnData.SIN)) continue;
					TaxDataImporter importer = new TaxDataImporter(returnData);
					foreach (KeyValuePair<int, OO> item in CO.U(taxPayer.data_rep))
					{
						itemList.Items.Add(new ListItem(titles[item.Key], item.Value), completeData || !importer.IsAlreadyApplied(item.Value));
					}
				}
			}
			finally
			{
				CO.V -= title;
			}
			return itemList.Items.Count;
		}

		private void AddTitle(string title, out int id)
		{
			id = titles.Count;
			titles.Add(title);
		}

		/// <summary>Enters the checked items; an item the importer refuses goes to GQ with its message.</summary>
		internal void OnFinish(object sender, EventArgs e)
		{
			if (!trainOnly)
			{
				TaxDataImporter importer = new TaxDataImporter(returnData);
				foreach (ListItem item in itemList.CheckedItems)
				{
					string message;
					if (!importer.CanApply(item.Item, out message)) GQ.Add(message);
					else if (!importer.IsAlreadyApplied(item.Item)) importer.Apply(item.Item);
				}
				processor?.ClaimCredits(true);
				formsView?.DownloadAll();
				view?.DownloadAll();
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			worker.CancelAsync();
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>A listed item: shown by its branch title.</summary>
		private class ListItem
		{
			public string Title;
			public OO Item;
			public ListItem(string title, OO item) { Title = title; Item = item; }
			public override string ToString() { return Title; }
		}
	}
}
