/*
 * Collects a licence in one of three ways: by a typed serial, by a trial request with a name and
 * email, or, in the pro edition, by a purchase code with a chosen province. The Verify and Start
 * Trial buttons, and the purchase button after its dialog returns OK, pass LicenseManager's reply
 * to HandleCheckEmailResult, which treats an empty reply as success. While a serial is typed,
 * OnSerialTextChanged checks it with serialsManager and stores it under an edition-specific key in
 * ApplicationStorage. YZ must supply the SerialsManager before the form loads, because loading the
 * stored serial can already call it.
 */
using SeriousBit.Licensing;
using ZenleRex.TaxEngine2021;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App.Tipping
{
	/// <summary>
	/// Licence dialog: verify a serial, start an email trial, or (pro edition only) redeem a
	/// purchase code with a province-based price.
	/// </summary>
	public class RegistrationForm : Form
	{
		/// <summary>
		/// Assigned only through YZ. OnSerialTextChanged calls it without a null check, and the
		/// button handlers pass it on to LicenseManager.
		/// </summary>
		private SerialsManager serialsManager;

		private static bool isPro;

		private IContainer components;

		private ActionBar actionBar;

		private GroupBox serialGroup;

		private Label serialTitleLabel;

		private TextBox serialBox;

		private ColorButton verifyButton;

		private GroupBox trialGroup;

		private TabControl trialTabs;

		private TabPage emailTrialPage;

		private ColorButton startTrialButton;

		private Label trialEmailLabel;

		private Label trialInfoLabel;

		private TextBox trialNameBox;

		private Label trialNameLabel;

		private TextBox trialEmailBox;

		private TabPage purchasePage;

		private ColorButton purchaseButton;

		private Label purchaseInfoLabel;

		private TextBox purchaseCodeBox;

		private Label purchaseCodeLabel;

		private Label trialInstructionLabel;

		private Label totalPriceLabel;

		private Label basePriceLabel;

		private TextBox priceDescriptionBox;

		private Label priceCaptionLabel;

		private ComboBox provinceCombo;

		private Label provinceLabel;

		private Label directionsLabel;

		private LinkLabel serialHelpLink;

		private LinkLabel trialHelpLink;

		private LinkLabel purchaseHelpLink;

		/// <summary>
		/// Static and shared by every instance. Set it before constructing the form, because the
		/// constructor, the storage keys and the price all read it.
		/// </summary>
		public static bool IsProEdition
		{
			get
			{
				return isPro;
			}
			set
			{
				isPro = value;
			}
		}

		/// <summary>
		/// The key depends on the edition, so standard and pro serials are stored apart.
		/// StoredSerial reads this key and OnSerialTextChanged writes it.
		/// </summary>
		public static string SerialStorageKey
		{
			get
			{
				if (!IsProEdition)
				{
					return LocalizedText.GetString(11041);
				}
				return LocalizedText.GetString(11056);
			}
		}

		/// <summary>
		/// This also depends on the edition, and StoredProSerial reads it. Nothing in this class
		/// writes under it.
		/// </summary>
		public static string ProStorageKey
		{
			get
			{
				if (!IsProEdition)
				{
					return LocalizedText.GetString(11069);
				}
				return LocalizedText.GetString(11084);
			}
		}

		/// <summary>
		/// Write-only, and the only way this form receives its SerialsManager.
		/// </summary>
		public SerialsManager YZ
		{
			set
			{
				serialsManager = value;
			}
		}

		public static string StoredSerial
		{
			get
			{
				string text = ApplicationStorage.KZ(SerialStorageKey);
				// Null and empty both come back as "", so callers can assign the result straight
				// to a TextBox.
				if (text == null || text.Equals(string.Empty))
				{
					return "";
				}
				return text;
			}
		}

		/// <summary>
		/// Null and empty are both turned into "", the same as StoredSerial.
		/// </summary>
		public static string StoredProSerial
		{
			get
			{
				string text = ApplicationStorage.KZ(ProStorageKey);
				if (text == null || text.Equals(string.Empty))
				{
					return "";
				}
				return text;
			}
		}

		/// <summary>
		/// InitializeComponent has to run first, because it creates the trialTabs and purchasePage
		/// that the removal below uses.
		/// </summary>
		public RegistrationForm()
		{
			InitializeComponent();
			base.ShowInTaskbar = false;
			// The purchase tab is removed only here, so changing IsProEdition afterwards does not
			// bring it back.
			if (!IsProEdition)
			{
				trialTabs.TabPages.Remove(purchasePage);
			}
		}

		/// <summary>
		/// Both the typed serial and the reply are trimmed. A reply of only whitespace therefore
		/// becomes empty and counts as success in HandleCheckEmailResult.
		/// </summary>
		private void OnVerifyClick(object sender, EventArgs e)
		{
			HandleCheckEmailResult(LicenseManager.ValidateSerial(serialsManager, serialBox.Text.Trim()).Trim());
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			actionBar.P = true;
			// Assigning the text raises OnSerialTextChanged. A stored serial over 30 characters is
			// re-validated here, so Manager must already be set.
			serialBox.Text = StoredSerial;
			// Outside Windows mode, the texts set in InitializeComponent stay as they are.
			if (RunContext.WZ == RunMode.Windows)
			{
				UpdateTranslation();
			}
			// Moving from no selection to index 0 raises CurrencyCmbBoxSelChanged, which fills the
			// price label before the user picks anything.
			provinceCombo.SelectedIndex = 0;
		}

		/// <summary>
		/// Replaces most texts set in InitializeComponent. trialEmailLabel, priceDescriptionBox and
		/// totalPriceLabel keep their earlier text, and totalPriceLabel is filled later by
		/// CurrencyCmbBoxSelChanged.
		/// </summary>
		private void UpdateTranslation()
		{
			Text = LocalizedText.GetString(11097);
			directionsLabel.Text = LocalizedText.GetString(11142);
			trialGroup.Text = LocalizedText.GetString(11330);
			emailTrialPage.Text = LocalizedText.GetString(11435);
			trialNameLabel.Text = LocalizedText.GetString(11486);
			purchasePage.Text = LocalizedText.GetString(11517);
			purchaseInfoLabel.Text = LocalizedText.GetString(11556);
			trialInfoLabel.Text = LocalizedText.GetString(12308);
			serialGroup.Text = LocalizedText.GetString(12518);
			trialInstructionLabel.Text = LocalizedText.GetString(12547);
			serialTitleLabel.Text = LocalizedText.GetString(12699);
			verifyButton.Text = LocalizedText.GetString(12869);
			// One localized string labels all three help links and both action buttons.
			string text2 = (serialHelpLink.Text = (purchaseHelpLink.Text = LocalizedText.GetString(12904)));
			trialHelpLink.Text = text2;
			startTrialButton.Text = (purchaseButton.Text = text2);
			provinceLabel.Text = LocalizedText.GetString(13050);
			priceCaptionLabel.Text = LocalizedText.GetString(13204);
			basePriceLabel.Text = LocalizedText.GetString(13303);
			purchaseCodeLabel.Text = LocalizedText.GetString(13322);
		}

		private void OnSerialTextChanged(object sender, EventArgs e)
		{
			// Shorter input never reaches serialsManager, so typing the first 30 characters makes
			// no validation calls.
			if (serialBox.Text.Length > 30 && serialsManager.IsValid(serialBox.Text.Trim()))
			{
				// When UZ is true for the serial's ID, an error is shown and the serial is not
				// stored.
				if (ApplicationStorage.UZ(serialsManager.GetID(serialBox.Text.Trim())))
				{
					MessageBox.Show(LocalizedText.GetString(9502), LocalizedText.GetString(13391), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					ApplicationStorage.AZ(SerialStorageKey, serialBox.Text.Trim());
				}
			}
		}

		private void EvBtnTrialStartMouseClk(object sender, EventArgs e)
		{
			// A localized substring is stripped from the name before it is trimmed and sent.
			HandleCheckEmailResult(LicenseManager.ApplyUpgradeCode(serialsManager, trialNameBox.Text.Replace(LocalizedText.GetString(13410), "").Trim(), trialEmailBox.Text.Trim()));
		}

		/// <summary>
		/// Any exception from the dialog or from RegisterUser is caught here, and no message is
		/// shown for it.
		/// </summary>
		private void SelectCountryBtnMouseClk(object sender, EventArgs e)
		{
			try
			{
				// The dialog opens on the province currently selected here.
				RegistrationDialog registrationDialog = new RegistrationDialog(provinceCombo.SelectedIndex);
				if (registrationDialog.ShowDialog(this) == DialogResult.OK)
				{
					// The name, email and province come from the dialog, not from this form's
					// trial boxes. The purchase code is sent as typed, without trimming.
					HandleCheckEmailResult(LicenseManager.RegisterUser(serialsManager, purchaseCodeBox.Text, registrationDialog.ClName, registrationDialog.Email, registrationDialog.Prov));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The name box forwards here so that both boxes apply the same enable rule.
		/// </summary>
		private void EvBtnSetupTrialEmailTrialTextChanged(object sender, EventArgs e)
		{
			EvBtnTrialStartTextChanged(sender, e);
		}

		private void EvBtnTrialStartTextChanged(object sender, EventArgs e)
		{
			bool enabled;
			// Enabled only when the email is longer than 4 characters and the name has at least 4.
			// Both boxes' TextChanged handlers end here.
			if (trialEmailBox.Text.Length > 4)
			{
				enabled = trialNameBox.Text.Length >= 4;
			}
			else
			{
				enabled = false;
			}
			startTrialButton.Enabled = enabled;
		}

		/// <summary>
		/// Counts the raw text length, so spaces count toward the 4 characters.
		/// </summary>
		private void EvBtnSelectCountryTrialTextChanged(object sender, EventArgs e)
		{
			purchaseButton.Enabled = purchaseCodeBox.Text.Length >= 4;
		}

		/// <summary>
		/// Forms the start of every message-box caption in HandleCheckEmailResult. The pro edition
		/// appends a second string.
		/// </summary>
		private string VerInfo
		{
			get
			{
				string text = LocalizedText.GetString(13434);
				if (IsProEdition)
				{
					text += LocalizedText.GetString(13455);
				}
				return text;
			}
		}

		private void HandleCheckEmailResult(string error)
		{
			// An empty string means success; any other text is shown as the error. Reloading
			// serialBox raises OnSerialTextChanged again.
			if (error.Length == 0)
			{
				// The serial is reloaded from ApplicationStorage.LicKey, not from
				// SerialStorageKey. If that value is over 30 characters and valid,
				// OnSerialTextChanged stores it again under SerialStorageKey.
				serialBox.Text = ApplicationStorage.KZ(ApplicationStorage.LicKey);
				// The success text differs between RunMode.Default and every other mode.
				MessageBox.Show((RunContext.WZ == RunMode.Default) ? LocalizedText.GetString(13614) : LocalizedText.GetString(13478), VerInfo + LocalizedText.GetString(2635), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(error, VerInfo + LocalizedText.GetString(2635), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void CurrencyCmbBoxSelChanged(object sender, EventArgs e)
		{
			// Base 15 (225 for pro) plus tax rounded to cents, halves away from zero. For example,
			// 225 at a rate of 0.13 gives 29.25 tax and 254.25 total. taxRates needs an entry for
			// each of the 13 provinces, in list order.
			float num = 15f;
			if (IsProEdition)
			{
				num = 225f;
			}
			// Doubles are used for the multiplication and rounding, and the result goes back to
			// float. With the pro base of 225 and a rate of 0.13, 29.25 is added.
			float num2 = (float)Math.Round((double)num * (double)TipForm.taxRates[provinceCombo.SelectedIndex], 2, MidpointRounding.AwayFromZero);
			float f = num + num2;
			totalPriceLabel.Text = string.Format(LocalizedText.GetString(1412), f);
		}

		/// <summary>
		/// The serial link forwards to the same handler as the trial link, so both open the same
		/// help topics. The purchase link uses BeforeExpLinkLabelLinkClicked, which opens different
		/// ones.
		/// </summary>
		private void ContactSupportLinkClked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetupTrial_ContactSupportLinkClked(sender, e);
		}

		private void SetupTrial_ContactSupportLinkClked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Windows mode gets one help target, and every other mode gets the second.
			if (RunContext.WZ == RunMode.Windows)
			{
				Help.ShowHelp(this, LocalizedText.GetString(13760));
			}
			else
			{
				Help.ShowHelp(this, LocalizedText.GetString(13847));
			}
		}

		private void BeforeExpLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (RunContext.WZ == RunMode.Windows)
			{
				Help.ShowHelp(this, LocalizedText.GetString(13930));
			}
			else
			{
				Help.ShowHelp(this, LocalizedText.GetString(14015));
			}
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
		/// Builds the dialog and wires its events: TextChanged on the serial, name, email and code
		/// boxes, SelectedIndexChanged on the province list, and Load. Both action buttons start
		/// disabled until their text-length handlers enable them. purchaseInfoLabel takes its text
		/// from the form's resource manager, not from LocalizedText. purchasePage is always added
		/// here, and the constructor removes it afterwards in the standard edition.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RegistrationForm));
			serialGroup = new System.Windows.Forms.GroupBox();
			serialHelpLink = new System.Windows.Forms.LinkLabel();
			serialBox = new System.Windows.Forms.TextBox();
			verifyButton = new App.Tipping.ColorButton();
			serialTitleLabel = new System.Windows.Forms.Label();
			trialGroup = new System.Windows.Forms.GroupBox();
			trialInstructionLabel = new System.Windows.Forms.Label();
			trialTabs = new System.Windows.Forms.TabControl();
			emailTrialPage = new System.Windows.Forms.TabPage();
			trialHelpLink = new System.Windows.Forms.LinkLabel();
			startTrialButton = new App.Tipping.ColorButton();
			trialEmailLabel = new System.Windows.Forms.Label();
			trialInfoLabel = new System.Windows.Forms.Label();
			trialNameBox = new System.Windows.Forms.TextBox();
			trialNameLabel = new System.Windows.Forms.Label();
			trialEmailBox = new System.Windows.Forms.TextBox();
			purchasePage = new System.Windows.Forms.TabPage();
			purchaseHelpLink = new System.Windows.Forms.LinkLabel();
			totalPriceLabel = new System.Windows.Forms.Label();
			basePriceLabel = new System.Windows.Forms.Label();
			priceDescriptionBox = new System.Windows.Forms.TextBox();
			priceCaptionLabel = new System.Windows.Forms.Label();
			provinceCombo = new System.Windows.Forms.ComboBox();
			provinceLabel = new System.Windows.Forms.Label();
			purchaseButton = new App.Tipping.ColorButton();
			purchaseInfoLabel = new System.Windows.Forms.Label();
			purchaseCodeBox = new System.Windows.Forms.TextBox();
			purchaseCodeLabel = new System.Windows.Forms.Label();
			directionsLabel = new System.Windows.Forms.Label();
			actionBar = new App.Tipping.ActionBar();
			serialGroup.SuspendLayout();
			trialGroup.SuspendLayout();
			trialTabs.SuspendLayout();
			emailTrialPage.SuspendLayout();
			purchasePage.SuspendLayout();
			SuspendLayout();
			serialGroup.Controls.Add(serialHelpLink);
			serialGroup.Controls.Add(serialBox);
			serialGroup.Controls.Add(verifyButton);
			serialGroup.Controls.Add(serialTitleLabel);
			serialGroup.Location = new System.Drawing.Point(12, 61);
			serialGroup.Name = LocalizedText.GetString(272);
			serialGroup.Size = new System.Drawing.Size(691, 117);
			serialGroup.TabIndex = 1;
			serialGroup.TabStop = false;
			serialGroup.Text = LocalizedText.GetString(14250);
			serialHelpLink.AutoSize = true;
			serialHelpLink.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			serialHelpLink.Location = new System.Drawing.Point(7, 88);
			serialHelpLink.Name = LocalizedText.GetString(14305);
			serialHelpLink.Size = new System.Drawing.Size(332, 16);
			serialHelpLink.TabIndex = 11;
			serialHelpLink.TabStop = true;
			serialHelpLink.Text = LocalizedText.GetString(14344);
			serialHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ContactSupportLinkClked);
			serialBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			serialBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			serialBox.ForeColor = System.Drawing.Color.Black;
			serialBox.Location = new System.Drawing.Point(9, 55);
			serialBox.Name = LocalizedText.GetString(14457);
			serialBox.Size = new System.Drawing.Size(413, 20);
			serialBox.TabIndex = 0;
			serialBox.TextChanged += new System.EventHandler(OnSerialTextChanged);
			verifyButton.AK = System.Drawing.Color.FromArgb(0, 64, 64);
			verifyButton.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			verifyButton.MK = System.Drawing.Color.Black;
			verifyButton.CK = System.Drawing.Color.Red;
			verifyButton.UK = System.Drawing.Color.White;
			verifyButton.Location = new System.Drawing.Point(444, 47);
			verifyButton.Name = LocalizedText.GetString(14486);
			verifyButton.Size = new System.Drawing.Size(204, 32);
			verifyButton.TabIndex = 9;
			verifyButton.Text = LocalizedText.GetString(14521);
			verifyButton.Click += new System.EventHandler(OnVerifyClick);
			serialTitleLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			serialTitleLabel.ForeColor = System.Drawing.Color.Black;
			serialTitleLabel.Location = new System.Drawing.Point(7, 22);
			serialTitleLabel.Name = LocalizedText.GetString(902);
			serialTitleLabel.Size = new System.Drawing.Size(640, 25);
			serialTitleLabel.TabIndex = 1;
			serialTitleLabel.Text = LocalizedText.GetString(14558);
			trialGroup.Controls.Add(trialInstructionLabel);
			trialGroup.Controls.Add(trialTabs);
			trialGroup.Location = new System.Drawing.Point(12, 193);
			trialGroup.Margin = new System.Windows.Forms.Padding(2);
			trialGroup.Name = LocalizedText.GetString(1431);
			trialGroup.Padding = new System.Windows.Forms.Padding(2);
			trialGroup.Size = new System.Drawing.Size(691, 273);
			trialGroup.TabIndex = 4;
			trialGroup.TabStop = false;
			trialGroup.Text = LocalizedText.GetString(14758);
			trialInstructionLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			trialInstructionLabel.ForeColor = System.Drawing.Color.Black;
			trialInstructionLabel.Location = new System.Drawing.Point(7, 21);
			trialInstructionLabel.Name = LocalizedText.GetString(821);
			trialInstructionLabel.Size = new System.Drawing.Size(678, 32);
			trialInstructionLabel.TabIndex = 4;
			trialInstructionLabel.Text = LocalizedText.GetString(14853);
			trialTabs.Controls.Add(emailTrialPage);
			trialTabs.Controls.Add(purchasePage);
			trialTabs.Location = new System.Drawing.Point(4, 55);
			trialTabs.Margin = new System.Windows.Forms.Padding(2);
			trialTabs.Name = LocalizedText.GetString(14985);
			trialTabs.SelectedIndex = 0;
			trialTabs.Size = new System.Drawing.Size(673, 218);
			trialTabs.TabIndex = 0;
			emailTrialPage.Controls.Add(trialHelpLink);
			emailTrialPage.Controls.Add(startTrialButton);
			emailTrialPage.Controls.Add(trialEmailLabel);
			emailTrialPage.Controls.Add(trialInfoLabel);
			emailTrialPage.Controls.Add(trialNameBox);
			emailTrialPage.Controls.Add(trialNameLabel);
			emailTrialPage.Controls.Add(trialEmailBox);
			emailTrialPage.Location = new System.Drawing.Point(4, 22);
			emailTrialPage.Margin = new System.Windows.Forms.Padding(2);
			emailTrialPage.Name = LocalizedText.GetString(15008);
			emailTrialPage.Padding = new System.Windows.Forms.Padding(2);
			emailTrialPage.Size = new System.Drawing.Size(665, 192);
			emailTrialPage.TabIndex = 0;
			emailTrialPage.Text = LocalizedText.GetString(15025);
			emailTrialPage.UseVisualStyleBackColor = true;
			trialHelpLink.AutoSize = true;
			trialHelpLink.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			trialHelpLink.Location = new System.Drawing.Point(14, 67);
			trialHelpLink.Name = LocalizedText.GetString(15068);
			trialHelpLink.Size = new System.Drawing.Size(332, 16);
			trialHelpLink.TabIndex = 12;
			trialHelpLink.TabStop = true;
			trialHelpLink.Text = LocalizedText.GetString(14344);
			trialHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(SetupTrial_ContactSupportLinkClked);
			startTrialButton.AK = System.Drawing.Color.FromArgb(0, 64, 64);
			startTrialButton.Enabled = false;
			startTrialButton.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			startTrialButton.MK = System.Drawing.Color.Black;
			startTrialButton.CK = System.Drawing.Color.Red;
			startTrialButton.UK = System.Drawing.Color.White;
			startTrialButton.Location = new System.Drawing.Point(404, 102);
			startTrialButton.Name = LocalizedText.GetString(15107);
			startTrialButton.Size = new System.Drawing.Size(236, 44);
			startTrialButton.TabIndex = 11;
			startTrialButton.Text = LocalizedText.GetString(15144);
			startTrialButton.Click += new System.EventHandler(EvBtnTrialStartMouseClk);
			trialEmailLabel.ForeColor = System.Drawing.Color.Black;
			trialEmailLabel.Location = new System.Drawing.Point(19, 126);
			trialEmailLabel.Name = LocalizedText.GetString(15221);
			trialEmailLabel.Size = new System.Drawing.Size(70, 13);
			trialEmailLabel.TabIndex = 7;
			trialEmailLabel.Text = LocalizedText.GetString(915);
			trialEmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			trialInfoLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			trialInfoLabel.ForeColor = System.Drawing.Color.Black;
			trialInfoLabel.Location = new System.Drawing.Point(14, 40);
			trialInfoLabel.Name = LocalizedText.GetString(15242);
			trialInfoLabel.Size = new System.Drawing.Size(643, 16);
			trialInfoLabel.TabIndex = 3;
			trialInfoLabel.Text = LocalizedText.GetString(15255);
			trialNameBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			trialNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			trialNameBox.ForeColor = System.Drawing.Color.Black;
			trialNameBox.Location = new System.Drawing.Point(97, 102);
			trialNameBox.Name = LocalizedText.GetString(15461);
			trialNameBox.Size = new System.Drawing.Size(162, 20);
			trialNameBox.TabIndex = 4;
			trialNameBox.TextChanged += new System.EventHandler(EvBtnSetupTrialEmailTrialTextChanged);
			trialNameLabel.ForeColor = System.Drawing.Color.Black;
			trialNameLabel.Location = new System.Drawing.Point(5, 104);
			trialNameLabel.Name = LocalizedText.GetString(15486);
			trialNameLabel.Size = new System.Drawing.Size(84, 13);
			trialNameLabel.TabIndex = 5;
			trialNameLabel.Text = LocalizedText.GetString(15507);
			trialNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			trialEmailBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			trialEmailBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			trialEmailBox.ForeColor = System.Drawing.Color.Black;
			trialEmailBox.Location = new System.Drawing.Point(97, 124);
			trialEmailBox.Name = LocalizedText.GetString(877);
			trialEmailBox.Size = new System.Drawing.Size(297, 20);
			trialEmailBox.TabIndex = 6;
			trialEmailBox.TextChanged += new System.EventHandler(EvBtnTrialStartTextChanged);
			purchasePage.Controls.Add(purchaseHelpLink);
			purchasePage.Controls.Add(totalPriceLabel);
			purchasePage.Controls.Add(basePriceLabel);
			purchasePage.Controls.Add(priceDescriptionBox);
			purchasePage.Controls.Add(priceCaptionLabel);
			purchasePage.Controls.Add(provinceCombo);
			purchasePage.Controls.Add(provinceLabel);
			purchasePage.Controls.Add(purchaseButton);
			purchasePage.Controls.Add(purchaseInfoLabel);
			purchasePage.Controls.Add(purchaseCodeBox);
			purchasePage.Controls.Add(purchaseCodeLabel);
			purchasePage.Location = new System.Drawing.Point(4, 22);
			purchasePage.Margin = new System.Windows.Forms.Padding(2);
			purchasePage.Name = LocalizedText.GetString(15530);
			purchasePage.Padding = new System.Windows.Forms.Padding(2);
			purchasePage.Size = new System.Drawing.Size(665, 192);
			purchasePage.TabIndex = 1;
			purchasePage.Text = LocalizedText.GetString(11517);
			purchasePage.UseVisualStyleBackColor = true;
			purchaseHelpLink.AutoSize = true;
			purchaseHelpLink.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			purchaseHelpLink.Location = new System.Drawing.Point(13, 81);
			purchaseHelpLink.Name = LocalizedText.GetString(15547);
			purchaseHelpLink.Size = new System.Drawing.Size(332, 16);
			purchaseHelpLink.TabIndex = 10;
			purchaseHelpLink.TabStop = true;
			purchaseHelpLink.Text = LocalizedText.GetString(14344);
			purchaseHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(BeforeExpLinkLabelLinkClicked);
			totalPriceLabel.AutoSize = true;
			totalPriceLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			totalPriceLabel.ForeColor = System.Drawing.Color.Black;
			totalPriceLabel.Location = new System.Drawing.Point(264, 124);
			totalPriceLabel.Name = LocalizedText.GetString(15584);
			totalPriceLabel.Size = new System.Drawing.Size(46, 13);
			totalPriceLabel.TabIndex = 23;
			totalPriceLabel.Text = LocalizedText.GetString(1563);
			basePriceLabel.AutoSize = true;
			basePriceLabel.ForeColor = System.Drawing.Color.Black;
			basePriceLabel.Location = new System.Drawing.Point(199, 124);
			basePriceLabel.Name = LocalizedText.GetString(15623);
			basePriceLabel.Size = new System.Drawing.Size(46, 13);
			basePriceLabel.TabIndex = 22;
			basePriceLabel.Text = LocalizedText.GetString(15638);
			priceDescriptionBox.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			priceDescriptionBox.Location = new System.Drawing.Point(380, 122);
			priceDescriptionBox.Margin = new System.Windows.Forms.Padding(2);
			priceDescriptionBox.Name = LocalizedText.GetString(15653);
			priceDescriptionBox.ReadOnly = true;
			priceDescriptionBox.Size = new System.Drawing.Size(281, 20);
			priceDescriptionBox.TabIndex = 21;
			priceDescriptionBox.Text = LocalizedText.GetString(15670);
			priceCaptionLabel.AutoSize = true;
			priceCaptionLabel.ForeColor = System.Drawing.Color.Black;
			priceCaptionLabel.Location = new System.Drawing.Point(378, 107);
			priceCaptionLabel.Name = LocalizedText.GetString(15707);
			priceCaptionLabel.Size = new System.Drawing.Size(197, 13);
			priceCaptionLabel.TabIndex = 20;
			priceCaptionLabel.Text = LocalizedText.GetString(15722);
			provinceCombo.FormattingEnabled = true;
			provinceCombo.Items.AddRange(new object[13]
			{
				LocalizedText.GetString(467),
				LocalizedText.GetString(482),
				LocalizedText.GetString(515),
				LocalizedText.GetString(532),
				LocalizedText.GetString(559),
				LocalizedText.GetString(610),
				LocalizedText.GetString(653),
				LocalizedText.GetString(676),
				LocalizedText.GetString(691),
				LocalizedText.GetString(706),
				LocalizedText.GetString(747),
				LocalizedText.GetString(760),
				LocalizedText.GetString(785)
			});
			provinceCombo.Location = new System.Drawing.Point(16, 120);
			provinceCombo.Margin = new System.Windows.Forms.Padding(2);
			provinceCombo.Name = LocalizedText.GetString(796);
			provinceCombo.Size = new System.Drawing.Size(155, 21);
			provinceCombo.TabIndex = 19;
			provinceCombo.SelectedIndexChanged += new System.EventHandler(CurrencyCmbBoxSelChanged);
			provinceLabel.ForeColor = System.Drawing.Color.Black;
			provinceLabel.Location = new System.Drawing.Point(14, 107);
			provinceLabel.Name = LocalizedText.GetString(15803);
			provinceLabel.Size = new System.Drawing.Size(316, 12);
			provinceLabel.TabIndex = 18;
			provinceLabel.Text = LocalizedText.GetString(15816);
			purchaseButton.AK = System.Drawing.Color.FromArgb(0, 64, 64);
			purchaseButton.Enabled = false;
			purchaseButton.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			purchaseButton.MK = System.Drawing.Color.Black;
			purchaseButton.CK = System.Drawing.Color.Red;
			purchaseButton.UK = System.Drawing.Color.White;
			purchaseButton.Location = new System.Drawing.Point(380, 151);
			purchaseButton.Name = LocalizedText.GetString(15931);
			purchaseButton.Size = new System.Drawing.Size(245, 26);
			purchaseButton.TabIndex = 12;
			purchaseButton.Text = LocalizedText.GetString(15144);
			purchaseButton.Click += new System.EventHandler(SelectCountryBtnMouseClk);
			purchaseInfoLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			purchaseInfoLabel.ForeColor = System.Drawing.Color.Black;
			purchaseInfoLabel.Location = new System.Drawing.Point(13, 12);
			purchaseInfoLabel.Name = LocalizedText.GetString(15982);
			purchaseInfoLabel.Size = new System.Drawing.Size(643, 69);
			purchaseInfoLabel.TabIndex = 8;
			purchaseInfoLabel.Text = componentResourceManager.GetString(LocalizedText.GetString(15997));
			purchaseCodeBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
			purchaseCodeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			purchaseCodeBox.ForeColor = System.Drawing.Color.Black;
			purchaseCodeBox.Location = new System.Drawing.Point(190, 156);
			purchaseCodeBox.Name = LocalizedText.GetString(16022);
			purchaseCodeBox.Size = new System.Drawing.Size(155, 20);
			purchaseCodeBox.TabIndex = 9;
			purchaseCodeBox.TextChanged += new System.EventHandler(EvBtnSelectCountryTrialTextChanged);
			purchaseCodeLabel.AutoSize = true;
			purchaseCodeLabel.ForeColor = System.Drawing.Color.Black;
			purchaseCodeLabel.Location = new System.Drawing.Point(14, 157);
			purchaseCodeLabel.Name = LocalizedText.GetString(953);
			purchaseCodeLabel.Size = new System.Drawing.Size(145, 13);
			purchaseCodeLabel.TabIndex = 10;
			purchaseCodeLabel.Text = LocalizedText.GetString(16067);
			directionsLabel.Font = new System.Drawing.Font(LocalizedText.GetString(1501), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			directionsLabel.ForeColor = System.Drawing.Color.Black;
			directionsLabel.Location = new System.Drawing.Point(12, 24);
			directionsLabel.Name = LocalizedText.GetString(16124);
			directionsLabel.Size = new System.Drawing.Size(690, 25);
			directionsLabel.TabIndex = 5;
			directionsLabel.Text = LocalizedText.GetString(16139);
			actionBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			actionBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			actionBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			actionBar.Location = new System.Drawing.Point(0, 497);
			actionBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			actionBar.Name = LocalizedText.GetString(991);
			actionBar.Size = new System.Drawing.Size(718, 46);
			actionBar.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(718, 543);
			base.Controls.Add(directionsLabel);
			base.Controls.Add(trialGroup);
			base.Controls.Add(serialGroup);
			base.Controls.Add(actionBar);
			base.Name = LocalizedText.GetString(16254);
			base.Text = LocalizedText.GetString(16291);
			base.Load += new System.EventHandler(OnFormLoad);
			serialGroup.ResumeLayout(false);
			serialGroup.PerformLayout();
			trialGroup.ResumeLayout(false);
			trialTabs.ResumeLayout(false);
			emailTrialPage.ResumeLayout(false);
			emailTrialPage.PerformLayout();
			purchasePage.ResumeLayout(false);
			purchasePage.PerformLayout();
			ResumeLayout(false);
		}
	}
}
