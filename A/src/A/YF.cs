/*
 * Shows a dialog that prints a set of tax form pages, or saves them as PDF; the form name passed
 * to the constructor picks the pages. The constructor maps that name to a PrintJobKind and to a
 * list of page files under the install directory. Both are kept in static fields, which
 * OnPrintClick, SaveAsPdf and the static OnPrintPage callback read. Before output, payment-voucher
 * data is written into the tax engine, and a checked form must pass ValidationErrors, whose
 * messages appear as HTML in the embedded browser. Output is a PDF with one page per entry, or a
 * PrintDocument where currentPage advances one page per PrintPage event. Payment vouchers also get
 * a payment line and reference with check digits from ComputeCheckDigit, drawn in a font loaded
 * from an embedded resource when it isn't installed.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using ZenleRex.TaxEngine2021;
using static ZenleRex.TaxEngine2021.TaxQCDataRep;
using App.Setup;

namespace A;

public class YF : Form
{
	/// <summary>
	/// Picks the page list, title and extra drawing for a job; ApplyAlternateTexts, OnPrintClick,
	/// SaveAsPdf and OnPrintPage all branch on it.
	/// </summary>
	private enum PrintJobKind
	{
		TwoPageForm,
		PaymentVoucher,
		CheckedForm,
		SingleForm,
		ScheduleForms,
		SingleSchedule,
		SelectedSchedules,
		OptionalForm,
		CompactScheduleForms,
		StampedForm,
		CustomPages,
		EightPageForm
	}

	/// <summary>
	/// Registers font bytes held in memory with GDI; called only from LoadEmbeddedFont.
	/// </summary>
	[DllImport("gdi32.dll")]
	private static extern IntPtr AddFontMemResourceEx(IntPtr fontData, uint length, IntPtr reserved, [In] ref uint fontCount);

	/// <summary>
	/// Index into pageFiles of the next page to print; OnPrintClick resets it to 0 before each job
	/// and OnPrintPage advances it once per page.
	/// </summary>
	private static int currentPage = 0;

	/// <summary>
	/// Unmanaged copy of the embedded font bytes, kept from LoadEmbeddedFont until DrawPaymentCodes
	/// frees it after drawing.
	/// </summary>
	private static IntPtr embeddedFontPointer = IntPtr.Zero;

	/// <summary>
	/// Opening part of every HTML document put into messageBrowser; U is appended last to close it.
	/// </summary>
	public static string M = KE.K(161740);

	public static string U = KE.K(48095);

	/// <summary>
	/// Page paths relative to ApplicationStorage.InstallDir, in output order; being static, each
	/// new dialog replaces the list left by an earlier one.
	/// </summary>
	private static string[] pageFiles;

	/// <summary>
	/// Candidate pages for a SelectedSchedules job: one per name from the page source plus a
	/// closing page, from which OnPrintClick builds pageFiles.
	/// </summary>
	private static string[] availablePages;

	/// <summary>
	/// Static like pageFiles so the static OnPrintPage callback can read it.
	/// </summary>
	private static PrintJobKind jobKind;

	private IContainer components;

	private L buttonBar;

	private GroupBox optionsGroup;

	private TextBox fileNameTextBox;

	private RadioButton printRadioButton;

	private RadioButton saveToFileRadioButton;

	private KCX browseButton;

	private KCX printButton;

	private SaveFileDialog saveFileDialog;

	private Panel mainPanel;

	private WebBrowser messageBrowser;

	private GroupBox pagesGroup;

	private Label pagesLabel;

	private CheckBox page8CheckBox;

	private CheckBox page7CheckBox;

	private CheckBox page6CheckBox;

	private CheckBox page5CheckBox;

	private CheckBox page4CheckBox;

	private CheckBox page3CheckBox;

	private CheckBox page2CheckBox;

	private CheckBox page1CheckBox;

	private CheckBox extraOptionCheckBox;

	/// <summary>
	/// Builds the start of the default file name from two values of the same engine table, each cut
	/// to at most eight characters, then replaces two strings with a third. For example
	/// "ABCDEFGHIJ" and "KLM" give "ABCDEFGHKLM" before the replacements; the constructor
	/// upper-cases the result.
	/// </summary>
	private string BuildFileNamePrefix()
	{
		string namePart1 = TaxApplication.CurrentEngineManager.GetData(KE.K(72), KE.K(19700)).ToString();
		string namePart2 = TaxApplication.CurrentEngineManager.GetData(KE.K(72), KE.K(19722)).ToString();
		int length1 = ((namePart1.Length <= 8) ? namePart1.Length : 8);
		int length2 = ((namePart2.Length <= 8) ? namePart2.Length : 8);
		return (namePart1.Substring(0, length1) + namePart2.Substring(0, length2)).Replace(KE.K(19719), KE.K(146286)).Replace(KE.K(54698), KE.K(146286));
	}

	/// <summary>
	/// Fills the browser with a notice wrapped in M and U; the two languages differ only in the
	/// first piece after M.
	/// </summary>
	private void ShowNotice()
	{
		bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
		string html = M;
		html = (!isFirstLanguage) ? (html + KE.K(146289) + KE.K(146645) + KE.K(146722) + KE.K(146759) + KE.K(146806) + KE.K(146883) + KE.K(146964) + KE.K(146722) + KE.K(147045) + KE.K(147094) + KE.K(147185) + U) : (html + KE.K(146481) + KE.K(146645) + KE.K(146722) + KE.K(146759) + KE.K(146806) + KE.K(146883) + KE.K(146964) + KE.K(146722) + KE.K(147045) + KE.K(147094) + KE.K(147185) + U);
		messageBrowser.DocumentText = html;
	}

	/// <summary>
	/// Shrinks the dialog for jobs that need no message area: the browser is hidden and the print
	/// button moved up into the space it leaves.
	/// </summary>
	private void UseCompactLayout()
	{
		((Control)printButton).Location = new Point(190, 86);
		messageBrowser.Visible = false;
		optionsGroup.Size = new Size(628, 123);
		Size = new Size(664, 250);
	}

	/// <summary>
	/// Sets no job, so jobKind and pageFiles keep whatever an earlier instance left.
	/// </summary>
	public YF()
	{
		InitializeComponent();
		ShowInTaskbar = false;
	}

	/// <summary>
	/// Configures the dialog for one form: each case sets the file name suffix, job kind, title and
	/// page list. Only CheckedForm, CompactScheduleForms, OptionalForm and StampedForm keep the
	/// full layout with the message browser.
	/// </summary>
	public YF(string formName, string option, DownloadManagerBase pageSource = null)
	{
		InitializeComponent();
		ShowInTaskbar = false;
		buttonBar.P = true;
		string suffix = "";
		// The numeric case narrows the choice and the string comparison inside confirms it; a name
		// matching no case leaves suffix empty, so no default file name is set and jobKind and
		// pageFiles stay as before.
		switch (VE.K(formName))
		{
		case 604295147u:
			if (formName == KE.K(158829))
			{
				UseCompactLayout();
				suffix = KE.K(158930);
				Text = (optionsGroup.Text = KE.K(158943));
				jobKind = PrintJobKind.TwoPageForm;
				pageFiles = new string[2] { KE.K(158968), KE.K(159035) };
			}
			break;
		case 3448846843u:
			if (formName == KE.K(121338))
			{
				UseCompactLayout();
				suffix = KE.K(159102);
				Text = (optionsGroup.Text = KE.K(159111));
				jobKind = PrintJobKind.CustomPages;
				pageFiles = new string[1] { KE.K(159132) };
			}
			break;
		case 1327824300u:
			if (formName == KE.K(147920))
			{
				UseCompactLayout();
				suffix = KE.K(159193);
				Text = (optionsGroup.Text = KE.K(159206));
				jobKind = PrintJobKind.PaymentVoucher;
				pageFiles = new string[1] { KE.K(159243) };
			}
			break;
		case 2123640499u:
			if (formName == KE.K(148983))
			{
				suffix = KE.K(148983);
				jobKind = PrintJobKind.CheckedForm;
				Text = (optionsGroup.Text = KE.K(159318));
				pageFiles = new string[3] { KE.K(159341), KE.K(159406), KE.K(159471) };
			}
			break;
		case 1742109473u:
			if (formName == KE.K(158840))
			{
				suffix = KE.K(159536);
				jobKind = PrintJobKind.CompactScheduleForms;
				Text = (optionsGroup.Text = KE.K(159551));
				pageFiles = new string[2] { KE.K(159586), KE.K(159657) };
			}
			break;
		case 1555328167u:
			if (formName == KE.K(158855))
			{
				UseCompactLayout();
				suffix = KE.K(158855);
				jobKind = PrintJobKind.SingleForm;
				Text = (optionsGroup.Text = KE.K(159728));
				pageFiles = new string[1] { KE.K(159749) };
			}
			break;
		case 2537535959u:
			if (formName == KE.K(158864))
			{
				UseCompactLayout();
				suffix = KE.K(159536);
				jobKind = PrintJobKind.ScheduleForms;
				Text = (optionsGroup.Text = KE.K(159551));
				pageFiles = new string[3] { KE.K(159810), KE.K(159883), KE.K(159956) };
				// The third page depends on the province: an exact match of ProvSymbol first, then
				// a substring test against a list string, else the default set above.
				if (TaxApplication.CurrentEngineManager.ProvSymbol.Equals(KE.K(2470)))
				{
					pageFiles[2] = KE.K(160029);
				}
				else if (KE.K(160102).Contains(TaxApplication.CurrentEngineManager.ProvSymbol))
				{
					pageFiles[2] = KE.K(160119);
				}
			}
			break;
		case 1732912435u:
			if (formName == KE.K(158879))
			{
				UseCompactLayout();
				suffix = KE.K(159536);
				// With this option one schedule page is printed; any other option lets the user
				// pick pages, so pageSource must be non-null on that path.
				if (option.Equals(KE.K(54603)))
				{
					jobKind = PrintJobKind.SingleSchedule;
					Text = (optionsGroup.Text = KE.K(159551));
					pageFiles = new string[1] { KE.K(160200) };
					if (TaxApplication.CurrentEngineManager.ProvSymbol.Equals(KE.K(2470)))
					{
						pageFiles[0] = KE.K(160271);
					}
					else if (KE.K(160102).Contains(TaxApplication.CurrentEngineManager.ProvSymbol))
					{
						pageFiles[0] = KE.K(160342);
					}
				}
				else
				{
					jobKind = PrintJobKind.SelectedSchedules;
					pagesGroup.Visible = true;
					string[] pageNames = pageSource.FindItem(KE.K(160421)).Paths;
					Text = (optionsGroup.Text = KE.K(159551));
					// One slot more than the names, for the closing page chosen below, which
					// OnPrintClick always appends after the checked pages.
					availablePages = new string[pageNames.Length + 1];
					int index = 0;
					foreach (string pageName in pageNames)
					{
						// Each name gets the same folder prefix so it can be joined to InstallDir
						// later.
						availablePages[index++] = KE.K(160432) + pageName;
					}
					if (TaxApplication.CurrentEngineManager.ProvSymbol.Equals(KE.K(2470)))
					{
						availablePages[index] = KE.K(160461);
					}
					else if (KE.K(160102).Contains(TaxApplication.CurrentEngineManager.ProvSymbol))
					{
						availablePages[index] = KE.K(160534);
					}
					else
					{
						availablePages[index] = KE.K(160534);
					}
				}
			}
			break;
		case 1281367699u:
			if (formName == KE.K(158886))
			{
				suffix = KE.K(158886);
				jobKind = PrintJobKind.OptionalForm;
				Text = (optionsGroup.Text = KE.K(160607));
				pageFiles = new string[3];
				// The first page variant depends on whether the stored text is longer than three
				// characters.
				if (TaxApplication.CurrentEngineManager.GetString(KE.K(158886), KE.K(160630)).Length > 3)
				{
					pageFiles[0] = KE.K(160643);
				}
				else
				{
					pageFiles[0] = KE.K(160712);
				}
				pageFiles[1] = KE.K(160779);
				pageFiles[2] = KE.K(160846);
			}
			break;
		case 4132247878u:
			if (formName == KE.K(38604))
			{
				suffix = KE.K(160913);
				jobKind = PrintJobKind.StampedForm;
				Text = (optionsGroup.Text = KE.K(160928));
				pageFiles = new string[1] { KE.K(160967) };
				// StampedForm keeps the full layout, so the notice stays visible.
				ShowNotice();
			}
			break;
		case 554522795u:
			if (formName == KE.K(158897))
			{
				UseCompactLayout();
				suffix = KE.K(161028);
				jobKind = PrintJobKind.EightPageForm;
				Text = (optionsGroup.Text = KE.K(161063));
				pageFiles = new string[8]
				{
					KE.K(161118),
					KE.K(161191),
					KE.K(161264),
					KE.K(161337),
					KE.K(161410),
					KE.K(161483),
					KE.K(161556),
					KE.K(161629)
				};
			}
			break;
		}
		// Default output path: save directory, upper-cased name prefix, the job suffix and a fixed
		// ending.
		if (suffix.Length > 0)
		{
			string prefix = BuildFileNamePrefix();
			fileNameTextBox.Text = ApplicationStorage.TaxFileSaveDir + prefix.ToUpper() + suffix + KE.K(161702);
		}
		// Runs last so it overrides the titles just set.
		if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
		{
			ApplyAlternateTexts();
		}
	}

	/// <summary>
	/// Outputs a given page set during construction: each path gets a fixed prefix and OnPrintClick
	/// runs with null sender and args before the dialog is shown. With saveToFile false, the print
	/// dialog opens with this form as owner.
	/// </summary>
	public YF(FileEntry pageSet, bool saveToFile, string fileName)
	{
		InitializeComponent();
		jobKind = PrintJobKind.CustomPages;
		saveToFileRadioButton.Checked = saveToFile;
		if (saveToFile)
		{
			fileNameTextBox.Text = fileName;
		}
		pageFiles = new string[pageSet.Paths.Length];
		for (int i = 0; i < pageSet.Paths.Length; i++)
		{
			pageFiles[i] = KE.K(161711) + pageSet.Paths[i];
		}
		OnPrintClick(null, null);
	}

	/// <summary>
	/// Replaces titles and button labels for the French interface. SingleForm, CustomPages and
	/// SelectedSchedules have no branch and keep the title set in the constructor.
	/// </summary>
	private void ApplyAlternateTexts()
	{
		if (jobKind == PrintJobKind.CheckedForm)
		{
			Text = (optionsGroup.Text = KE.K(147270));
		}
		else if (jobKind == PrintJobKind.TwoPageForm)
		{
			Text = (optionsGroup.Text = KE.K(147299));
		}
		else if (jobKind == PrintJobKind.PaymentVoucher)
		{
			Text = (optionsGroup.Text = KE.K(147330));
		}
		else if (jobKind == PrintJobKind.ScheduleForms || jobKind == PrintJobKind.SingleSchedule || jobKind == PrintJobKind.CompactScheduleForms)
		{
			Text = (optionsGroup.Text = KE.K(147373));
		}
		else if (jobKind == PrintJobKind.OptionalForm)
		{
			Text = (optionsGroup.Text = KE.K(147412));
		}
		else if (jobKind == PrintJobKind.StampedForm)
		{
			Text = (optionsGroup.Text = KE.K(147441));
		}
		else if (jobKind == PrintJobKind.EightPageForm)
		{
			Text = (optionsGroup.Text = KE.K(147474));
		}
		((Control)printButton).Text = KE.K(54430);
		((Control)browseButton).Text = KE.K(147553);
		printRadioButton.Text = KE.K(147578);
		saveToFileRadioButton.Text = KE.K(147623);
	}

	/// <summary>
	/// Both handlers only set DialogResult and hide the form; InitializeComponent wires them to
	/// buttonBar.
	/// </summary>
	private void OnOk(object sender, EventArgs e)
	{
		DialogResult = DialogResult.OK;
		Hide();
	}

	private void OnCancel(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Hide();
	}

	/// <summary>
	/// The file name box and Browse button are usable only while saving to file;
	/// InitializeComponent starts them disabled to match the default print choice.
	/// </summary>
	private void OnOutputModeChanged(object sender, EventArgs e)
	{
		if (saveToFileRadioButton.Checked)
		{
			fileNameTextBox.Enabled = true;
			((Control)browseButton).Enabled = true;
		}
		else
		{
			fileNameTextBox.Enabled = false;
			((Control)browseButton).Enabled = false;
		}
	}

	/// <summary>
	/// Computes a weighted modulus-11 check digit. Digits are weighted 2 to 7 from the right,
	/// repeating, and the products are summed. The result is 11 minus the remainder, with 10 and 11
	/// folded to 0 and 1. For "123": 3×2 + 2×3 + 1×4 = 16, 16 mod 11 = 5, 11 − 5 = 6. A non-digit
	/// character makes Convert.ToInt32 throw.
	/// </summary>
	private static int ComputeCheckDigit(string digits)
	{
		int length = digits.Length;
		int[] values = new int[length];
		int[] products = new int[length];
		for (int i = 0; i < length; i++)
		{
			values[i] = Convert.ToInt32(digits.Substring(i, 1));
		}
		int weight = 2;
		for (int i = length - 1; i >= 0; i--)
		{
			products[i] = values[i] * weight;
			weight++;
			if (weight > 7)
			{
				weight = 2;
			}
		}
		int sum = 0;
		for (int j = 0; j < length; j++)
		{
			sum += products[j];
		}
		// These two lines compute sum % 11.
		int quotient = sum / 11;
		int remainder = sum - quotient * 11;
		int checkDigit = 11 - remainder;
		// A remainder of 0 gives 11 and a remainder of 1 gives 10; both are folded back into one
		// digit here.
		if (checkDigit > 9)
		{
			checkDigit -= 10;
		}
		return checkDigit;
	}

	/// <summary>
	/// Builds the payment line from the taxpayer number with its check digit, a fixed code and the
	/// amount, then appends a separator and a check digit over the whole line.
	/// </summary>
	private static string PaymentLine
	{
		get
		{
			TaxEngineManager taxData = TaxApplication.CurrentEngineManager;
			string format = KE.K(147664);
			string number = taxData.SIN.ToString().TrimEnd();
			// An eight-character number gets a fixed prefix; PaymentReference and OnPrintPage do
			// the same.
			if (number.Length == 8)
			{
				number = KE.K(116584) + number;
			}
			// The check digit covers the number with the fixed prefix in front, even when that
			// prefix was already added above.
			string numberCheck = Convert.ToString(ComputeCheckDigit(KE.K(116584) + number));
			double amount = taxData.GetValue(KE.K(17181), KE.K(147733));
			// The amount is formatted, one substring is removed, and the text is left-padded with
			// zeros to 13 characters; a longer value stays as it is.
			string amountText = string.Format(KE.K(14353), amount);
			amountText = amountText.Replace(KE.K(652), "");
			amountText = amountText.PadLeft(13, '0');
			string line = string.Format(format, number + numberCheck, KE.K(28183), amountText);
			// The trailing check digit covers the line with separators removed and its first two
			// characters dropped.
			return line + KE.K(19719) + Convert.ToString(ComputeCheckDigit(line.Replace(KE.K(19719), "").Substring(2)));
		}
	}

	/// <summary>
	/// Builds the printed payment reference: a fixed start, the taxpayer number and a fixed end,
	/// followed by their check digit. Then the entry at index 8 goes in front and three separators
	/// are inserted.
	/// </summary>
	private static string PaymentReference
	{
		get
		{
			string[] prefixes = new string[22]
			{
				KE.K(147748),
				KE.K(147751),
				KE.K(147754),
				KE.K(147757),
				KE.K(147760),
				KE.K(147763),
				KE.K(147766),
				KE.K(147769),
				KE.K(116140),
				KE.K(147772),
				KE.K(147775),
				KE.K(147778),
				KE.K(147781),
				KE.K(147784),
				KE.K(147787),
				KE.K(147790),
				KE.K(147793),
				KE.K(147796),
				KE.K(19954),
				KE.K(147799),
				KE.K(21370),
				KE.K(21373)
			};
			string number = TaxApplication.CurrentEngineManager.SIN.ToString().TrimEnd();
			if (number.Length == 8)
			{
				number = KE.K(116584) + number;
			}
			string reference = KE.K(121354) + number + KE.K(147802);
			string checkDigit = Convert.ToString(ComputeCheckDigit(reference));
			reference = prefixes[8] + reference + checkDigit;
			// Each insert works on the string already lengthened by the one before, so positions
			// 11 and 17 count the separators added earlier.
			reference = reference.Insert(5, KE.K(19719));
			reference = reference.Insert(11, KE.K(19719));
			reference = reference.Insert(17, KE.K(19719));
			return reference;
		}
	}

	/// <summary>
	/// Writes the voucher's text fields into the engine so the page renderers read the new values;
	/// OnPrintClick calls it before either output.
	/// </summary>
	private static void FillPaymentVoucher()
	{
		TaxEngineManager taxData = TaxApplication.CurrentEngineManager;
		string firstValue = "";
		string secondValue = "";
		// When ZW.FA is true the first field takes a stored engine value and the second the
		// preparer number; otherwise the first is a fixed text chosen by language and the second
		// that engine value.
		if (ZW.FA)
		{
			firstValue = taxData.GetString(KE.K(17181), KE.K(147817));
			secondValue = TaxApplication.QCPreparerNumber;
		}
		else
		{
			firstValue = ((TaxApplication.taxFormLanguage != 0) ? KE.K(147832) : KE.K(147877));
			secondValue = taxData.GetString(KE.K(17181), KE.K(147817));
		}
		taxData.SetData(KE.K(147920), KE.K(147945), firstValue);
		taxData.SetData(KE.K(147920), KE.K(147956), secondValue);
		taxData.SetData(KE.K(147920), KE.K(147967), KE.K(147978));
		string code = taxData.GetString(KE.K(72), KE.K(116976));
		// Codes starting with either of two prefixes get one pair of values for these two fields;
		// other codes get the other pair.
		if (code.StartsWith(KE.K(147757)) || code.StartsWith(KE.K(147760)))
		{
			taxData.SetData(KE.K(147920), KE.K(148005), KE.K(148016));
			taxData.SetData(KE.K(147920), KE.K(148095), KE.K(148106));
		}
		else
		{
			taxData.SetData(KE.K(147920), KE.K(148005), KE.K(148157));
			taxData.SetData(KE.K(147920), KE.K(148095), KE.K(148222));
		}
		taxData.SetData(KE.K(147920), KE.K(148269), taxData.GetString(KE.K(72), KE.K(148280)));
		taxData.SetData(KE.K(147920), KE.K(148293), taxData.GetString(KE.K(72), KE.K(24377)) + KE.K(148304) + taxData.GetString(KE.K(72), KE.K(116959)) + KE.K(148309));
		taxData.SetData(KE.K(147920), KE.K(148312), taxData.GetString(KE.K(72), KE.K(19722)) + KE.K(19719) + taxData.GetString(KE.K(72), KE.K(19700)));
	}

	private static void DrawPaymentCodes(XGraphics gfx)
	{
		new XSolidBrush(XColor.FromKnownColor(XKnownColor.Black));
	}

	/// <summary>
	/// Copies the font resource into unmanaged memory and adds it to the given collection. The
	/// pointer is kept because the collection reads that memory until it is disposed;
	/// DrawPaymentCodes frees it afterwards.
	/// </summary>
	private static void LoadEmbeddedFont(System.Drawing.Text.PrivateFontCollection fonts, string resourceName)
	{
		byte[] fontData = ReadResource(Assembly.GetExecutingAssembly(), resourceName);
		IntPtr fontPointer = Marshal.AllocCoTaskMem(fontData.Length);
		Marshal.Copy(fontData, 0, fontPointer, fontData.Length);
		uint fontCount = 0u;
		if (Environment.OSVersion.Platform != PlatformID.Unix) AddFontMemResourceEx(fontPointer, (uint)fontData.Length, IntPtr.Zero, ref fontCount); // gdi32 is Windows's: mono has the private collection only
		fonts.AddMemoryFont(fontPointer, fontData.Length);
		embeddedFontPointer = fontPointer;
	}

	/// <summary>
	/// Takes the first manifest resource whose name ends with resourceName, so only the end of the
	/// name is needed, and throws when none matches. The whole stream is read with one Read call
	/// into a buffer of its length.
	/// </summary>
	private static byte[] ReadResource(Assembly assembly, string resourceName)
	{
		string[] manifestResourceNames = assembly.GetManifestResourceNames();
		Stream stream = null;
		foreach (string name in manifestResourceNames)
		{
			if (name.EndsWith(resourceName))
			{
				stream = assembly.GetManifestResourceStream(name);
				break;
			}
		}
		if (stream == null)
		{
			throw new Exception(string.Format(KE.K(148331), resourceName));
		}
		byte[] data = new byte[stream.Length];
		stream.Read(data, 0, (int)stream.Length);
		stream.Close();
		return data;
	}

	/// <summary>
	/// Font substitutes another family when the name is not installed, so the font counts as
	/// present only when the created Font reports the same name, ignoring case.
	/// </summary>
	private static bool IsFontInstalled(string familyName)
	{
		using Font font = new Font(familyName, 8f);
		return familyName.Equals(font.Name, StringComparison.InvariantCultureIgnoreCase);
	}

	/// <summary>
	/// Draws the payment line and reference at fixed points. OnPrintPage has already scaled the
	/// graphics to an 850 by 1100 page, so the points land in place at any printer resolution.
	/// </summary>
	private static void DrawPaymentCodes(PrintPageEventArgs e)
	{
		System.Drawing.Text.PrivateFontCollection privateFontCollection = new System.Drawing.Text.PrivateFontCollection();
		FontFamily family;
		if (!IsFontInstalled(KE.K(148428)))
		{
			LoadEmbeddedFont(privateFontCollection, KE.K(148437));
			FontFamily[] families = privateFontCollection.Families;
			// The loaded family is used only when the resource yielded exactly one; otherwise a
			// common family is used.
			if (families.Length == 1)
			{
				family = families[0];
			}
			else
			{
				family = new FontFamily(KE.K(12834));
			}
		}
		else
		{
			family = new FontFamily(KE.K(148428));
		}
		SolidBrush brush = new SolidBrush(Color.Black);
		Font font = new Font(family, 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		e.Graphics.DrawString(PaymentLine, font, brush, new PointF(167f, 820f));
		font.Dispose();
		font = new Font(new FontFamily(KE.K(148462)), 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
		e.Graphics.DrawString(PaymentReference, font, brush, new PointF(613f, 875f));
		// The collection is disposed before the memory it was loaded from is freed, and the
		// pointer is reset so a later call cannot free it twice.
		privateFontCollection.Dispose();
		if (embeddedFontPointer != IntPtr.Zero)
		{
			Marshal.FreeCoTaskMem(embeddedFontPointer);
			embeddedFontPointer = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Renders each entry of pageFiles onto a new PDF page through LSX, saves the document to path,
	/// then confirms in the current language; OnPrintClick has already handled any existing file.
	/// </summary>
	private void SaveAsPdf(string path)
	{
		bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
		PdfDocument pdfDocument = new PdfDocument();
		XGraphics gfx = null;
		foreach (string pageFile in pageFiles)
		{
			PdfPage pdfPage = pdfDocument.AddPage();
			// The previous page's graphics is disposed before one is taken for the next page; the
			// last one is disposed after the loop.
			gfx?.Dispose();
			gfx = XGraphics.FromPdfPage(pdfPage);
			string formPath = ApplicationStorage.InstallDir + pageFile;
			// The renderer takes the full PDF page width and the page height times 0.9144.
			LSX formRenderer = new LSX(TaxApplication.CurrentEngineManager, -1, (int)(double)pdfPage.Width, (int)((float)(double)pdfPage.Height * 0.9144f), 0f, formPath, true);
			formRenderer.KK();
			formRenderer.ZK(gfx, 0, 10, null, null);
			if (jobKind == PrintJobKind.PaymentVoucher)
			{
				DrawPaymentCodes(gfx);
			}
		}
		gfx.Dispose();
		pdfDocument.Save(path);
		MessageBox.Show(isFirstLanguage ? KE.K(148536) : KE.K(148485), KE.K(148587), MessageBoxButtons.OK);
	}

	/// <summary>
	/// Runs a job: it prepares or validates data, fixes the page list for SelectedSchedules, then
	/// saves a PDF or prints. Errors from either output are reported through the engine, not
	/// thrown.
	/// </summary>
	private void OnPrintClick(object sender, EventArgs e)
	{
		// Voucher data is written first so both outputs render it; a CheckedForm that fails
		// ValidateData stops here, with its errors shown in the browser.
		if (jobKind == PrintJobKind.PaymentVoucher)
		{
			FillPaymentVoucher();
		}
		else if (jobKind == PrintJobKind.CheckedForm && !ValidateData())
		{
			return;
		}
		if (jobKind == PrintJobKind.SelectedSchedules)
		{
			// Starts at 1 for the closing page that is always added last. For example, with only
			// pages 1 and 3 checked, count is 3 and pageFiles becomes availablePages[0],
			// availablePages[2], availablePages[8].
			int count = 1;
			if (page1CheckBox.Checked)
			{
				count++;
			}
			if (page2CheckBox.Checked)
			{
				count++;
			}
			if (page3CheckBox.Checked)
			{
				count++;
			}
			if (page4CheckBox.Checked)
			{
				count++;
			}
			if (page5CheckBox.Checked)
			{
				count++;
			}
			if (page6CheckBox.Checked)
			{
				count++;
			}
			if (page7CheckBox.Checked)
			{
				count++;
			}
			if (page8CheckBox.Checked)
			{
				count++;
			}
			pageFiles = new string[count];
			int index = 0;
			if (page1CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[0];
			}
			if (page2CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[1];
			}
			if (page3CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[2];
			}
			if (page4CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[3];
			}
			if (page5CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[4];
			}
			if (page6CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[5];
			}
			if (page7CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[6];
			}
			if (page8CheckBox.Checked)
			{
				pageFiles[index++] = availablePages[7];
			}
			// The closing page is always read from index 8, so availablePages needs nine entries,
			// which means the page source listed at least eight names.
			pageFiles[index] = availablePages[8];
			// OnFormClosed clears this flag again.
			OCX.KU = extraOptionCheckBox.Checked;
		}
		bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
		// Reset so every job starts at the first page, since OnPrintPage advances this static
		// counter.
		currentPage = 0;
		if (saveToFileRadioButton.Checked)
		{
			try
			{
				// Declining the overwrite prompt ends the job with nothing written; accepting
				// deletes the old file before SaveAsPdf writes a new one.
				if (File.Exists(fileNameTextBox.Text))
				{
					string question = (isFirstLanguage ? (KE.K(148706) + fileNameTextBox.Text + KE.K(148717)) : (KE.K(148604) + fileNameTextBox.Text + KE.K(148627)));
					if (MessageBox.Show(question, KE.K(148802), MessageBoxButtons.YesNo) != DialogResult.Yes)
					{
						return;
					}
					File.Delete(fileNameTextBox.Text);
				}
				SaveAsPdf(fileNameTextBox.Text);
				return;
			}
			catch (Exception ex)
			{
				// Any failure while deleting or saving is reported through the engine and ends the
				// job.
				TaxApplication.CurrentEngineManager.ReportError1(TaxEngineSeverity.Error, MSGID.ErrorDetails, ex.Message);
				return;
			}
		}
		// Print raises PrintPage once per page, and OnPrintPage keeps HasMorePages true until
		// pageFiles is exhausted.
		PrintDocument printDocument = new PrintDocument();
		printDocument.PrintPage += OnPrintPage;
		PrintDialog printDialog = new PrintDialog();
		printDialog.Document = printDocument;
		printDialog.UseEXDialog = true;
		if (printDialog.ShowDialog(this) == DialogResult.OK)
		{
			try
			{
				// The printer chosen in the dialog is copied onto the document before printing.
				printDocument.PrinterSettings.PrinterName = printDialog.PrinterSettings.PrinterName;
				printDocument.Print();
			}
			catch (Exception ex2)
			{
				TaxApplication.CurrentEngineManager.ReportError1(TaxEngineSeverity.Error, MSGID.ErrorDetails, ex2.Message);
			}
		}
		printDialog.Dispose();
	}

	/// <summary>
	/// Prints one page per call. It renders pageFiles[currentPage] at 850 by 1100 units, scaled so
	/// that span maps onto printArea.D and printArea.T, adds voucher codes or stamp lines, then
	/// advances currentPage. For example, printArea.D of 800 gives a horizontal scale of 800 / 850,
	/// about 0.94.
	/// </summary>
	private static void OnPrintPage(object sender, PrintPageEventArgs e)
	{
		RJ printArea = new RJ(e);
		int width = 850;
		int height = 1100;
		e.HasMorePages = true;
		string formPath = ApplicationStorage.InstallDir + pageFiles[currentPage];
		LSX formRenderer = new LSX(TaxApplication.CurrentEngineManager, -1, width, height, 0f, formPath, true);
		float scaleX = (float)printArea.D / 850f;
		float scaleY = (float)printArea.T / 1100f;
		e.Graphics.ScaleTransform(scaleX, scaleY);
		formRenderer.KK();
		formRenderer.EZ(e.Graphics, 0, 0);
		if (jobKind == PrintJobKind.PaymentVoucher)
		{
			DrawPaymentCodes(e);
		}
		if (jobKind == PrintJobKind.StampedForm)
		{
			bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
			string numberLine = "";
			string versionLine = (isFirstLanguage ? (KE.K(148888) + ENZ.TQ + KE.K(148919) + TaxFormProcessor.CurrentVersion) : (KE.K(148843) + ENZ.TQ + KE.K(148919) + TaxFormProcessor.CurrentVersion));
			PointF versionPoint = new PointF(20f, 1065f);
			// The number is padded as in PaymentLine; the three-part split below needs at least
			// nine characters.
			string number = TaxApplication.CurrentEngineManager.GetData(KE.K(72), KE.K(54603)).ToString();
			if (number.Length == 8)
			{
				number = KE.K(116584) + number;
			}
			// Splits the number into three groups of three characters joined by the separator.
			numberLine = (isFirstLanguage ? (KE.K(148939) + number.Substring(0, 3) + KE.K(19719) + number.Substring(3, 3) + KE.K(19719) + number.Substring(6, 3)) : (KE.K(148922) + number.Substring(0, 3) + KE.K(19719) + number.Substring(3, 3) + KE.K(19719) + number.Substring(6, 3)));
			PointF numberPoint = new PointF(20f, 1080f);
			SolidBrush brush = new SolidBrush(Color.Black);
			Font font = new Font(new FontFamily(KE.K(12834)), 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
			e.Graphics.DrawString(versionLine, font, brush, versionPoint);
			e.Graphics.DrawString(numberLine, font, brush, numberPoint);
		}
		// The transform is reset so the next page starts unscaled.
		e.Graphics.ResetTransform();
		currentPage++;
		// Printing stops once every entry in pageFiles has been drawn.
		e.HasMorePages = currentPage < pageFiles.Length;
	}

	/// <summary>
	/// Opens the save dialog in the save directory with the current name, and copies the chosen
	/// name back unless the user cancels.
	/// </summary>
	private void OnBrowseClick(object sender, EventArgs e)
	{
		try { saveFileDialog.Filter = KE.K(148956); } catch (ArgumentException) { } // the hidden filter reads as its id, no filter
		saveFileDialog.FileName = fileNameTextBox.Text;
		saveFileDialog.InitialDirectory = ApplicationStorage.TaxFileSaveDir;
		if (saveFileDialog.ShowDialog(this) != DialogResult.Cancel)
		{
			fileNameTextBox.Text = saveFileDialog.FileName;
		}
	}

	/// <summary>
	/// Collects data errors on the first row of the table, in the current language. The first group
	/// of three fields is checked alone: if it produces errors they are returned at once and no
	/// later check runs.
	/// </summary>
	private StringCollection ValidationErrors
	{
		get
		{
			StringCollection errors = new StringCollection();
			XAZ row = TaxApplication.CurrentEngineManager.GetTable(KE.K(148983)).Rows[0] as XAZ;
			bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
			long number = 0L;
			string notNumberFormat = KE.K(148992);
			if (!isFirstLanguage)
			{
				notNumberFormat = KE.K(149083);
			}
			string wrongLengthFormat = KE.K(149198);
			if (!isFirstLanguage)
			{
				wrongLengthFormat = KE.K(149283);
			}
			// A field counts as absent when its paired method (AU, UU, XU here) returns true or
			// its text is empty; all three absent gives one error instead of the per-field checks.
			if ((row.AU() || row.A.Length == 0) && (row.UU() || row.M.Length == 0) && (row.XU() || row.U.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(149463) : KE.K(149372));
			}
			else
			{
				if (!row.AU() && row.A.Length != 0 && !long.TryParse(row.A, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(21370)));
				}
				if (!row.UU() && row.M.Length != 0 && !long.TryParse(row.M, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(149554)));
				}
				if (!row.XU() && row.U.Length != 0 && !long.TryParse(row.U, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(149559)));
				}
				// Required lengths are 10, 10 and 9 characters.
				if (!row.AU() && row.A.Length != 0 && row.A.Length != 10)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(21370), KE.K(86955)));
				}
				if (!row.UU() && row.M.Length != 0 && row.M.Length != 10)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(149554), KE.K(86955)));
				}
				if (!row.XU() && row.U.Length != 0 && row.U.Length != 9)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(149559), KE.K(86952)));
				}
				// The first and third fields may not both be given.
				if (!row.AU() && row.A.Length != 0 && !row.XU() && row.U.Length != 0)
				{
					errors.Add(isFirstLanguage ? KE.K(149653) : KE.K(149564));
				}
				if (!row.TU() && row.N.Length != 0 && (row.YU() || row.B.Length == 0))
				{
					errors.Add(isFirstLanguage ? KE.K(149857) : KE.K(149744));
				}
				if (!row.YU() && row.B.Length != 0 && (row.TU() || row.N.Length == 0))
				{
					errors.Add(isFirstLanguage ? KE.K(150087) : KE.K(149974));
				}
				if (!row.TU() && row.N.Length != 0 && !row.YU() && row.B.Length != 0 && !row.PU() && row.W.Length != 0)
				{
					errors.Add(isFirstLanguage ? KE.K(150396) : KE.K(150204));
				}
			}
			if (errors.Count > 0)
			{
				return errors;
			}
			// The second group follows the same pattern with lengths 10, 10 and 3, but its errors
			// do not stop the checks after it.
			if ((row.WF() || row.VZ.Length == 0) && (row.TF() || row.KZ.Length == 0) && (row.YF() || row.AZ.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(150653) : KE.K(150556));
			}
			else
			{
				if (!row.WF() && row.VZ.Length != 0 && !long.TryParse(row.VZ, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(86955)));
				}
				if (!row.TF() && row.KZ.Length != 0 && !long.TryParse(row.KZ, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(150750)));
				}
				if (!row.YF() && row.AZ.Length != 0 && !long.TryParse(row.AZ, out number))
				{
					errors.Add(string.Format(notNumberFormat, KE.K(150757)));
				}
				if (!row.WF() && row.VZ.Length != 0 && row.VZ.Length != 10)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(86955), KE.K(86955)));
				}
				if (!row.TF() && row.KZ.Length != 0 && row.KZ.Length != 10)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(150750), KE.K(86955)));
				}
				if (!row.YF() && row.AZ.Length != 0 && row.AZ.Length != 3)
				{
					errors.Add(string.Format(wrongLengthFormat, KE.K(150757), KE.K(21376)));
				}
				if (!row.WF() && row.VZ.Length != 0 && !row.YF() && row.AZ.Length != 0)
				{
					errors.Add(isFirstLanguage ? KE.K(150869) : KE.K(150764));
				}
			}
			if (!row.RF() && row.FZ.Length != 0 && (row.ZX() || row.XZ.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(149857) : KE.K(149744));
			}
			if ((row.RF() || row.FZ.Length == 0) && !row.ZX() && row.XZ.Length != 0)
			{
				errors.Add(isFirstLanguage ? KE.K(150087) : KE.K(149974));
			}
			if ((row.RF() || row.FZ.Length == 0) && (row.ZX() || row.XZ.Length == 0) && (row.AX() || row.GZ.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(151077) : KE.K(150966));
			}
			if (!row.RF() && row.FZ.Length != 0 && !row.ZX() && row.XZ.Length != 0 && ((!row.AX() && row.GZ.Length != 0) || !(row.UX() || row.QZ.Length == 0) || !(row.XX() || row.LZ.Length == 0)))
			{
				errors.Add(isFirstLanguage ? KE.K(151396) : KE.K(151170));
			}
			if (!row.UX() && row.QZ.Length != 0 && (!row.XX() && row.LZ.Length != 0) && (row.AX() || row.GZ.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(151738) : KE.K(151594));
			}
			// Any of these three fields absent, or IZ not exactly six characters, adds the same
			// error.
			if (row.NX() || row.BZ.Length == 0 || row.BX() || row.WZ.Length == 0 || row.DX() || row.DZ.Length == 0 || row.OX() || row.IZ.Length != 6)
			{
				errors.Add(isFirstLanguage ? KE.K(152062) : KE.K(151878));
			}
			if (!row.RX() && row.PZ.Length != 0 && (row.WF() || row.VZ.Length == 0) && (row.TF() || row.KZ.Length == 0))
			{
				errors.Add(isFirstLanguage ? KE.K(152375) : KE.K(152248));
			}
			if (!row.RX() && row.PZ.Length != 0)
			{
				int digits = 0;
				// The value must be seven characters: a letter, then six characters that parse as
				// an integer, with the last two not equal to one fixed string. The length test
				// runs first, so Substring(5, 2) never runs on a shorter value.
				if (row.PZ.Length != 7 || !int.TryParse(row.PZ.Substring(1), out digits) || !char.IsLetter(row.PZ, 0) || row.PZ.Substring(5, 2).Equals(KE.K(121354)))
				{
					errors.Add(isFirstLanguage ? KE.K(152641) : KE.K(152505));
				}
			}
			// Adds an error when all three of these fields start with the same marker string.
			if (!row.KG() && row.CZ.StartsWith(KE.K(19954)) && !row.MG() && row.SZ.StartsWith(KE.K(19954)) && !row.TG() && row.ZK.StartsWith(KE.K(19954)))
			{
				errors.Add(isFirstLanguage ? KE.K(153026) : KE.K(152764));
			}
			if (!row.XG() && row.HZ.Length != 0 && row.HZ.Length != 7)
			{
				errors.Add(string.Format(wrongLengthFormat, KE.K(153228), KE.K(86946)));
			}
			if (!row.QG() && row.EZ.Length != 0 && row.EZ.Length != 7)
			{
				errors.Add(string.Format(wrongLengthFormat, KE.K(153235), KE.K(86946)));
			}
			if (!row.JG() && row.RZ.Length != 0 && row.RZ.Length != 7)
			{
				errors.Add(string.Format(wrongLengthFormat, KE.K(153242), KE.K(86946)));
			}
			if (!row.WG() && row.VK.Length != 0 && row.VK.Length != 7)
			{
				errors.Add(string.Format(wrongLengthFormat, KE.K(153249), KE.K(86946)));
			}
			if (!row.XG() && row.HZ.Length != 0 && !long.TryParse(row.HZ, out number))
			{
				errors.Add(string.Format(notNumberFormat, KE.K(153228)));
			}
			if (!row.QG() && row.EZ.Length != 0 && !long.TryParse(row.EZ, out number))
			{
				errors.Add(string.Format(notNumberFormat, KE.K(153235)));
			}
			if (!row.JG() && row.RZ.Length != 0 && !long.TryParse(row.RZ, out number))
			{
				errors.Add(string.Format(notNumberFormat, KE.K(153242)));
			}
			if (!row.WG() && row.VK.Length != 0 && !long.TryParse(row.VK, out number))
			{
				errors.Add(string.Format(notNumberFormat, KE.K(153249)));
			}
			// Each of these five columns is checked by ValidateCodes against its three suffixed
			// code columns.
			ValidateCodes(isFirstLanguage, errors, row, KE.K(153256));
			ValidateCodes(isFirstLanguage, errors, row, KE.K(153263));
			ValidateCodes(isFirstLanguage, errors, row, KE.K(153270));
			ValidateCodes(isFirstLanguage, errors, row, KE.K(153277));
			ValidateCodes(isFirstLanguage, errors, row, KE.K(153284));
			// True when these five fields are empty and neither flag field starts with the marker.
			// The next two checks then add an error when YA and all of these are missing, and
			// another when YA is marked while any of them is given.
			bool othersEmpty = IsEmpty(row, KE.K(153291)) && IsEmpty(row, KE.K(153300)) && IsEmpty(row, KE.K(153309)) && (row.FJ() || !row.EA.StartsWith(KE.K(19954))) && IsEmpty(row, KE.K(153318)) && IsEmpty(row, KE.K(153327)) && (row.DJ() || !row.KM.StartsWith(KE.K(19954)));
			if ((row.CN() || !row.YA.StartsWith(KE.K(19954))) && othersEmpty)
			{
				errors.Add(isFirstLanguage ? KE.K(153393) : KE.K(153336));
			}
			if (!row.CN() && row.YA.StartsWith(KE.K(19954)) && !othersEmpty)
			{
				errors.Add(isFirstLanguage ? KE.K(153596) : KE.K(153442));
			}
			// From here each flag is checked against the fields it needs. A flag marked without
			// them adds an error. For AM and XM, giving only one of the pair, or filling the pair
			// while the flag is unmarked, adds its own error too.
			if (!row.FJ() && row.EA.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(153291)) && IsEmpty(row, KE.K(153300)) && IsEmpty(row, KE.K(153309)))
			{
				errors.Add(isFirstLanguage ? KE.K(153918) : KE.K(153740));
			}
			if (!row.DJ() && row.KM.StartsWith(KE.K(19954)) && (IsEmpty(row, KE.K(153318)) || IsEmpty(row, KE.K(153327))))
			{
				errors.Add(isFirstLanguage ? KE.K(154218) : KE.K(154080));
			}
			if (!row.IJ() && row.AM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(154339)) && !IsEmpty(row, KE.K(154348)))
			{
				errors.Add(isFirstLanguage ? KE.K(154462) : KE.K(154357));
			}
			if (!row.IJ() && row.AM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(154348)) && !IsEmpty(row, KE.K(154339)))
			{
				errors.Add(isFirstLanguage ? KE.K(154678) : KE.K(154573));
			}
			if (!row.IJ() && row.AM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(154339)) && IsEmpty(row, KE.K(154348)))
			{
				errors.Add(isFirstLanguage ? KE.K(154925) : KE.K(154789));
			}
			if ((row.IJ() || !row.AM.StartsWith(KE.K(19954))) && (!IsEmpty(row, KE.K(154339)) || !IsEmpty(row, KE.K(154348))))
			{
				errors.Add(isFirstLanguage ? KE.K(155180) : KE.K(155044));
			}
			if (!row.HJ() && row.XM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(155305)) && !IsEmpty(row, KE.K(155314)))
			{
				errors.Add(isFirstLanguage ? KE.K(155428) : KE.K(155323));
			}
			if (!row.HJ() && row.XM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(155314)) && !IsEmpty(row, KE.K(155305)))
			{
				errors.Add(isFirstLanguage ? KE.K(155644) : KE.K(155539));
			}
			if (!row.HJ() && row.XM.StartsWith(KE.K(19954)) && IsEmpty(row, KE.K(155305)) && IsEmpty(row, KE.K(155314)))
			{
				errors.Add(isFirstLanguage ? KE.K(155891) : KE.K(155755));
			}
			if ((row.HJ() || !row.XM.StartsWith(KE.K(19954))) && (!IsEmpty(row, KE.K(155305)) || !IsEmpty(row, KE.K(155314))))
			{
				errors.Add(isFirstLanguage ? KE.K(156146) : KE.K(156010));
			}
			// At most one of three choices may be marked. With none marked, AM or XM must be
			// marked, and those two may not both be marked.
			bool anyChoiceSelected = (!row.QB() && row.JM.StartsWith(KE.K(19954))) || (!row.BB() && row.BM.StartsWith(KE.K(19954))) || (!row.DB() && row.WM.StartsWith(KE.K(19954)));
			if (!anyChoiceSelected && (row.IJ() || !row.AM.StartsWith(KE.K(19954))) && (row.HJ() || !row.XM.StartsWith(KE.K(19954))))
			{
				errors.Add(isFirstLanguage ? KE.K(156350) : KE.K(156271));
			}
			if (!row.IJ() && row.AM.StartsWith(KE.K(19954)) && !row.HJ() && row.XM.StartsWith(KE.K(19954)))
			{
				errors.Add(isFirstLanguage ? KE.K(156520) : KE.K(156429));
			}
			int selectedChoices = 0;
			if (!row.QB() && row.JM.StartsWith(KE.K(19954)))
			{
				selectedChoices++;
			}
			if (!row.BB() && row.BM.StartsWith(KE.K(19954)))
			{
				selectedChoices++;
			}
			if (!row.DB() && row.WM.StartsWith(KE.K(19954)))
			{
				selectedChoices++;
			}
			if (selectedChoices > 1)
			{
				errors.Add(isFirstLanguage ? KE.K(156710) : KE.K(156605));
			}
			// Exactly one marked choice also needs four further columns filled.
			if (selectedChoices == 1)
			{
				bool missingChoiceData = IsEmpty(row, KE.K(156811)) || IsEmpty(row, KE.K(156820)) || IsEmpty(row, KE.K(156829)) || IsEmpty(row, KE.K(156836));
				if (missingChoiceData)
				{
					errors.Add(isFirstLanguage ? KE.K(157055) : KE.K(156843));
				}
			}
			return errors;
		}
	}

	/// <summary>
	/// A column is empty when it is null or a zero-length string.
	/// </summary>
	private bool IsEmpty(XAZ row, string column)
	{
		if (row.IsNull(column))
		{
			return true;
		}
		return ((string)row[column]).Length == 0;
	}

	/// <summary>
	/// When column starts with the marker, at least one of its three suffixed columns must have the
	/// code length. Each one of that length is then checked: four-character codes must parse as an
	/// integer, six-character ones must be two letters followed by an integer. For example "AB1234"
	/// passes and "A11234" fails. Any exception ends the check quietly, keeping errors already
	/// added.
	/// </summary>
	private void ValidateCodes(bool isFirstLanguage, StringCollection errors, XAZ row, string column)
	{
		try
		{
			if (row.IsNull(column) || !((string)row[column]).StartsWith(KE.K(19954)))
			{
				return;
			}
			int codeLength = 6;
			// One column uses four-character codes; all others use six.
			if (column.Equals(KE.K(153284)))
			{
				codeLength = 4;
			}
			string format = (isFirstLanguage ? KE.K(157239) : KE.K(157449));
			if ((row.IsNull(column + KE.K(157647)) || ((string)row[column + KE.K(157647)]).Length != codeLength) && (row.IsNull(column + KE.K(157650)) || ((string)row[column + KE.K(157650)]).Length != codeLength) && (row.IsNull(column + KE.K(157653)) || ((string)row[column + KE.K(157653)]).Length != codeLength))
			{
				errors.Add(string.Format(format, column, column + KE.K(157647), column + KE.K(157650), column + KE.K(157653)));
			}
			format = (isFirstLanguage ? KE.K(157656) : KE.K(157699));
			string[] suffixes = new string[3]
			{
				KE.K(157647),
				KE.K(157650),
				KE.K(157653)
			};
			foreach (string suffix in suffixes)
			{
				if (row.IsNull(column + suffix) || ((string)row[column + suffix]).Length != codeLength)
				{
					continue;
				}
				string code = (string)row[column + suffix];
				int value = 0;
				if (codeLength == 4)
				{
					if (!int.TryParse(code, out value))
					{
						errors.Add(string.Format(format, column + suffix));
					}
				}
				else if (!char.IsLetter(code, 0) || !char.IsLetter(code, 1) || !int.TryParse(code.Substring(2), out value))
				{
					errors.Add(string.Format(format, column + suffix));
				}
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Returns true when there are no errors; otherwise it writes them as an HTML list between M
	/// and U into the browser and returns false, which stops OnPrintClick.
	/// </summary>
	private bool ValidateData()
	{
		StringCollection errors = ValidationErrors;
		if (errors.Count == 0)
		{
			return true;
		}
		bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
		string html = M;
		html = html + KE.K(157754) + ((!isFirstLanguage) ? (KE.K(157797) + KE.K(158129)) : (KE.K(157979) + KE.K(158129))) + KE.K(158144);
		foreach (string error in errors)
		{
			html = html + KE.K(158161) + error + KE.K(158170);
		}
		html += KE.K(158181);
		html += U;
		messageBrowser.DocumentText = html;
		return false;
	}

	/// <summary>
	/// Clears the flag that OnPrintClick sets for SelectedSchedules jobs.
	/// </summary>
	private void OnFormClosed(object sender, FormClosedEventArgs e)
	{
		OCX.KU = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls. Pages 1, 3, 4, 5 and 8 and the extra option start checked. Print is the
	/// default output, so the file name box and Browse start disabled. The pages group stays hidden
	/// until a SelectedSchedules job shows it.
	/// </summary>
	private void InitializeComponent()
	{
		optionsGroup = new GroupBox();
		messageBrowser = new WebBrowser();
		printButton = new KCX();
		browseButton = new KCX();
		printRadioButton = new RadioButton();
		fileNameTextBox = new TextBox();
		saveToFileRadioButton = new RadioButton();
		saveFileDialog = new SaveFileDialog();
		mainPanel = new Panel();
		buttonBar = new L();
		pagesGroup = new GroupBox();
		extraOptionCheckBox = new CheckBox();
		page1CheckBox = new CheckBox();
		page2CheckBox = new CheckBox();
		page3CheckBox = new CheckBox();
		page4CheckBox = new CheckBox();
		page5CheckBox = new CheckBox();
		page6CheckBox = new CheckBox();
		page7CheckBox = new CheckBox();
		page8CheckBox = new CheckBox();
		pagesLabel = new Label();
		optionsGroup.SuspendLayout();
		mainPanel.SuspendLayout();
		pagesGroup.SuspendLayout();
		SuspendLayout();
		optionsGroup.Controls.Add(pagesGroup);
		optionsGroup.Controls.Add(messageBrowser);
		optionsGroup.Controls.Add((Control)printButton);
		optionsGroup.Controls.Add((Control)browseButton);
		optionsGroup.Controls.Add(printRadioButton);
		optionsGroup.Controls.Add(fileNameTextBox);
		optionsGroup.Controls.Add(saveToFileRadioButton);
		optionsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		optionsGroup.ForeColor = SystemColors.ControlText;
		optionsGroup.Location = new Point(5, 12);
		optionsGroup.Name = KE.K(6166);
		optionsGroup.Size = new Size(628, 415);
		optionsGroup.TabIndex = 1;
		optionsGroup.TabStop = false;
		optionsGroup.Text = KE.K(158200);
		messageBrowser.Location = new Point(8, 87);
		messageBrowser.MinimumSize = new Size(20, 20);
		messageBrowser.Name = KE.K(158221);
		messageBrowser.Size = new Size(614, 285);
		messageBrowser.TabIndex = 9;
		printButton.AK = Color.FromArgb(0, 64, 64);
		printButton.MK = Color.Black;
		printButton.CK = Color.Red;
		printButton.UK = Color.White;
		((Control)printButton).Location = new Point(192, 378);
		((Control)printButton).Name = KE.K(25660);
		((Control)printButton).Size = new Size(206, 31);
		((Control)printButton).TabIndex = 8;
		((Control)printButton).Text = KE.K(54297);
		((Control)printButton).Click += new EventHandler(OnPrintClick);
		browseButton.AK = Color.FromArgb(0, 64, 64);
		((Control)browseButton).Enabled = false;
		browseButton.MK = Color.Black;
		browseButton.CK = Color.Red;
		browseButton.UK = Color.White;
		((Control)browseButton).Location = new Point(533, 58);
		((Control)browseButton).Name = KE.K(158246);
		((Control)browseButton).Size = new Size(89, 23);
		((Control)browseButton).TabIndex = 7;
		((Control)browseButton).Text = KE.K(158265);
		((Control)browseButton).Click += new EventHandler(OnBrowseClick);
		printRadioButton.AutoSize = true;
		printRadioButton.Checked = true;
		printRadioButton.ForeColor = SystemColors.ControlText;
		printRadioButton.Location = new Point(6, 29);
		printRadioButton.Name = KE.K(158284);
		printRadioButton.Size = new Size(112, 17);
		printRadioButton.TabIndex = 2;
		printRadioButton.TabStop = true;
		printRadioButton.Text = KE.K(158309);
		printRadioButton.UseVisualStyleBackColor = true;
		fileNameTextBox.BorderStyle = BorderStyle.FixedSingle;
		fileNameTextBox.Enabled = false;
		fileNameTextBox.Location = new Point(127, 58);
		fileNameTextBox.Name = KE.K(158348);
		fileNameTextBox.Size = new Size(400, 20);
		fileNameTextBox.TabIndex = 0;
		saveToFileRadioButton.AutoSize = true;
		saveToFileRadioButton.ForeColor = SystemColors.ControlText;
		saveToFileRadioButton.Location = new Point(6, 58);
		saveToFileRadioButton.Name = KE.K(158371);
		saveToFileRadioButton.Size = new Size(105, 17);
		saveToFileRadioButton.TabIndex = 1;
		saveToFileRadioButton.Text = KE.K(158388);
		saveToFileRadioButton.UseVisualStyleBackColor = true;
		saveToFileRadioButton.CheckedChanged += new EventHandler(OnOutputModeChanged);
		mainPanel.AutoScroll = true;
		mainPanel.Controls.Add(optionsGroup);
		mainPanel.Dock = DockStyle.Fill;
		mainPanel.Location = new Point(0, 0);
		mainPanel.Name = KE.K(52637);
		mainPanel.Size = new Size(648, 479);
		mainPanel.TabIndex = 4;
		((Control)buttonBar).BackColor = Color.DeepSkyBlue;
		((UserControl)buttonBar).BorderStyle = BorderStyle.FixedSingle;
		((Control)buttonBar).Dock = DockStyle.Bottom;
		((Control)buttonBar).Location = new Point(0, 433);
		((Control)buttonBar).Name = KE.K(6283);
		((Control)buttonBar).Size = new Size(648, 46);
		((Control)buttonBar).TabIndex = 2;
		buttonBar.C += new EventHandler(OnOk);
		buttonBar.S += new EventHandler(OnCancel);
		pagesGroup.Controls.Add(pagesLabel);
		pagesGroup.Controls.Add(page8CheckBox);
		pagesGroup.Controls.Add(page7CheckBox);
		pagesGroup.Controls.Add(page6CheckBox);
		pagesGroup.Controls.Add(page5CheckBox);
		pagesGroup.Controls.Add(page4CheckBox);
		pagesGroup.Controls.Add(page3CheckBox);
		pagesGroup.Controls.Add(page2CheckBox);
		pagesGroup.Controls.Add(page1CheckBox);
		pagesGroup.Controls.Add(extraOptionCheckBox);
		pagesGroup.Location = new Point(127, 0);
		pagesGroup.Name = KE.K(13309);
		pagesGroup.Size = new Size(495, 48);
		pagesGroup.TabIndex = 10;
		pagesGroup.TabStop = false;
		pagesGroup.Text = KE.K(158423);
		pagesGroup.Visible = false;
		extraOptionCheckBox.AutoSize = true;
		extraOptionCheckBox.Checked = true;
		extraOptionCheckBox.CheckState = CheckState.Checked;
		extraOptionCheckBox.Location = new Point(7, 17);
		extraOptionCheckBox.Name = KE.K(158438);
		extraOptionCheckBox.Size = new Size(104, 17);
		extraOptionCheckBox.TabIndex = 0;
		extraOptionCheckBox.Text = KE.K(158469);
		extraOptionCheckBox.UseVisualStyleBackColor = true;
		page1CheckBox.AutoSize = true;
		page1CheckBox.Checked = true;
		page1CheckBox.CheckState = CheckState.Checked;
		page1CheckBox.Location = new Point(136, 25);
		page1CheckBox.Name = KE.K(158500);
		page1CheckBox.Size = new Size(39, 17);
		page1CheckBox.TabIndex = 1;
		page1CheckBox.Text = KE.K(158521);
		page1CheckBox.UseVisualStyleBackColor = true;
		page2CheckBox.AutoSize = true;
		page2CheckBox.Location = new Point(181, 25);
		page2CheckBox.Name = KE.K(158526);
		page2CheckBox.Size = new Size(39, 17);
		page2CheckBox.TabIndex = 2;
		page2CheckBox.Text = KE.K(158547);
		page2CheckBox.UseVisualStyleBackColor = true;
		page3CheckBox.AutoSize = true;
		page3CheckBox.Checked = true;
		page3CheckBox.CheckState = CheckState.Checked;
		page3CheckBox.Location = new Point(226, 25);
		page3CheckBox.Name = KE.K(158552);
		page3CheckBox.Size = new Size(39, 17);
		page3CheckBox.TabIndex = 3;
		page3CheckBox.Text = KE.K(158573);
		page3CheckBox.UseVisualStyleBackColor = true;
		page4CheckBox.AutoSize = true;
		page4CheckBox.Checked = true;
		page4CheckBox.CheckState = CheckState.Checked;
		page4CheckBox.Location = new Point(271, 25);
		page4CheckBox.Name = KE.K(158578);
		page4CheckBox.Size = new Size(39, 17);
		page4CheckBox.TabIndex = 4;
		page4CheckBox.Text = KE.K(158599);
		page4CheckBox.UseVisualStyleBackColor = true;
		page5CheckBox.AutoSize = true;
		page5CheckBox.Checked = true;
		page5CheckBox.CheckState = CheckState.Checked;
		page5CheckBox.Location = new Point(316, 25);
		page5CheckBox.Name = KE.K(158604);
		page5CheckBox.Size = new Size(39, 17);
		page5CheckBox.TabIndex = 5;
		page5CheckBox.Text = KE.K(158625);
		page5CheckBox.UseVisualStyleBackColor = true;
		page6CheckBox.AutoSize = true;
		page6CheckBox.Location = new Point(361, 25);
		page6CheckBox.Name = KE.K(158630);
		page6CheckBox.Size = new Size(39, 17);
		page6CheckBox.TabIndex = 6;
		page6CheckBox.Text = KE.K(158651);
		page6CheckBox.UseVisualStyleBackColor = true;
		page7CheckBox.AutoSize = true;
		page7CheckBox.Location = new Point(406, 25);
		page7CheckBox.Name = KE.K(158656);
		page7CheckBox.Size = new Size(39, 17);
		page7CheckBox.TabIndex = 7;
		page7CheckBox.Text = KE.K(158677);
		page7CheckBox.UseVisualStyleBackColor = true;
		page8CheckBox.AutoSize = true;
		page8CheckBox.Checked = true;
		page8CheckBox.CheckState = CheckState.Checked;
		page8CheckBox.Location = new Point(448, 25);
		page8CheckBox.Name = KE.K(158682);
		page8CheckBox.Size = new Size(39, 17);
		page8CheckBox.TabIndex = 8;
		page8CheckBox.Text = KE.K(158703);
		page8CheckBox.UseVisualStyleBackColor = true;
		pagesLabel.AutoSize = true;
		pagesLabel.Location = new Point(136, 7);
		pagesLabel.Name = KE.K(12966);
		pagesLabel.Size = new Size(202, 13);
		pagesLabel.TabIndex = 9;
		pagesLabel.Text = KE.K(158708);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(648, 479);
		Controls.Add((Control)buttonBar);
		Controls.Add(mainPanel);
		FormBorderStyle = FormBorderStyle.SizableToolWindow;
		Name = KE.K(158789);
		ShowIcon = false;
		ShowInTaskbar = false;
		Text = KE.K(158808);
		FormClosed += new FormClosedEventHandler(OnFormClosed);
		optionsGroup.ResumeLayout(false);
		optionsGroup.PerformLayout();
		mainPanel.ResumeLayout(false);
		pagesGroup.ResumeLayout(false);
		pagesGroup.PerformLayout();
		ResumeLayout(false);
	}
}
