/*
 * A wizard dialog, built from a form and a wizard control, that gathers options before output is
 * produced against the application's shared engine. Each constructor stores its optional flags,
 * then runs IG and InitializeWizard in that order. InitializeWizard takes the engine from
 * TaxApplication.PK and resets the form's step state. It then shows or hides group boxes and one
 * wizard page according to engine values, and builds a default output path in filePathTextBox. It
 * also shrinks the window to fit the screen. ApplyTexts fills every caption, subtitle and button
 * label from KE.K lookups, and the static flag TaxProcessor.RK is cleared on each construction.
 */
using ZenleRex.TaxEngine2021;

namespace A
{
    public partial class QQ : System.Windows.Forms.Form, LLM
    {
        private bool stateFlag;
        /// <summary>
        /// Set once per instance in InitializeWizard; the QF, BA, XF and ZK queries below all read
        /// through this reference, while pageControl is handed TaxApplication.PK directly.
        /// </summary>
        private TaxEngineManager taxEngine;
        /// <summary>
        /// This and the next two collections are created empty in InitializeWizard rather than at
        /// declaration, so each QQ instance gets its own fresh collections during construction.
        /// </summary>
        private System.Collections.Specialized.StringCollection stringList;
        private System.Collections.Specialized.StringCollection primaryList;
        private System.Collections.Specialized.StringCollection secondaryList;
        private System.Collections.ArrayList itemList;
        /// <summary>
        /// The three step flags are explicitly reset to false in InitializeWizard, alongside
        /// counter, before any page is shown.
        /// </summary>
        private bool stepFlag1;
        private bool stepFlag2;
        private bool stepFlag3;
        /// <summary>
        /// Reset to 0 in InitializeWizard; secondCounter is not touched there and keeps its default
        /// of 0.
        /// </summary>
        private int counter;
        private int secondCounter;
        /// <summary>
        /// Assigned an empty string only when the engine's BA value matches the compared key; on
        /// the other branch it keeps its default of null.
        /// </summary>
        private string selectedText;
        private string currentText;
        private Crownwood.Magic.Controls.WizardControl wizardControl;
        private Crownwood.Magic.Controls.WizardPage wizardPage1;
        private Crownwood.Magic.Controls.WizardPage wizardPage2;
        private Crownwood.Magic.Controls.WizardPage wizardPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Crownwood.Magic.Controls.WizardPage wizardPage4;
        private Crownwood.Magic.Controls.WizardPage wizardPage5;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label4;
        private Crownwood.Magic.Controls.WizardPage wizardPage6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label14;
        private Crownwood.Magic.Controls.WizardPage wizardPage7;
        private System.Windows.Forms.Label label15;
        private Crownwood.Magic.Controls.WizardPage wizardPage8;
        private Crownwood.Magic.Controls.WizardPage wizardPage9;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private Crownwood.Magic.Controls.WizardPage wizardPage10;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label16;
        private Crownwood.Magic.Controls.WizardPage wizardPage11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Label label21;
        private Crownwood.Magic.Controls.WizardPage wizardPage12;
        private AJ pageControl;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private Crownwood.Magic.Controls.WizardPage wizardPage13;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton5;
        private Crownwood.Magic.Controls.WizardPage wizardPage14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox6;
        private KCX optionControl1;
        private System.Windows.Forms.Label label23;
        private KCX optionControl2;
        private NetfileEfileHandlerInterface engineModule;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private KCX optionControl3;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label25;
        private Crownwood.Magic.Controls.WizardPage wizardPage15;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private KCX optionControl4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.GroupBox groupBox13;
        private KCX optionControl5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox checkBox4;
        private KCX optionControl6;
        private KCX optionControl7;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox checkBox5;
        private bool updateFlag;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label49;
        /// <summary>
        /// Copied into radioButton3.Checked by InitializeWizard, so the parameterless constructor
        /// leaves that radio button unchecked.
        /// </summary>
        private bool optionChecked;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private bool readyFlag;

        private bool pendingFlag;
        private bool processedFlag;
        /// <summary>
        /// Evaluated through KE.K once per instance at field initialization, which runs before any
        /// constructor body and so before IG.
        /// </summary>
        private string defaultText = KE.K(166551);
        private bool extraFlag1;
        private bool extraFlag2;
        private bool extraFlag3;
        /// <summary>
        /// Only the three-argument constructor sets this; the other two constructors leave it
        /// false.
        /// </summary>
        private bool secondOption;
        /// <summary>
        /// Five integers, all zero when the form is created; no step of construction writes to
        /// them.
        /// </summary>
        private int[] stepValues = new int[5];
        /// <summary>
        /// Leaves optionChecked and secondOption at false, so radioButton3 starts unchecked.
        /// </summary>
        public QQ()
        {
            this.IG();
            this.InitializeWizard();
        }
        /// <summary>
        /// The flag is stored before IG and InitializeWizard run, because InitializeWizard reads it
        /// when setting radioButton3.
        /// </summary>
        public QQ(bool checkOption)
        {
            this.optionChecked = checkOption;
            this.IG();
            this.InitializeWizard();
        }
        /// <summary>
        /// Same order as the other overloads: both flags are assigned first, then IG, then
        /// InitializeWizard.
        /// </summary>
        public QQ(bool checkOption, bool useSecondOption)
        {
            this.optionChecked = checkOption;
            this.secondOption = useSecondOption;
            this.IG();
            this.InitializeWizard();
        }
        /// <summary>
        /// Static, so this KE.K lookup runs once when the class is initialized, and every QQ
        /// instance in the assembly sees the same string.
        /// </summary>
        internal static string sharedText = KE.K(351099);
        /// <summary>
        /// Sets the display text of labels, radio buttons, check boxes, group boxes, wizard page
        /// subtitles and the wizard's Next, Back, Cancel and Finish buttons, each from a numbered
        /// KE.K lookup. Changing a key changes only that control's text; no state or layout is
        /// touched here.
        /// </summary>
        private void ApplyTexts()
        {
            this.label40.Text = KE.K(329780);
            this.label1.Text = KE.K(329924);
            this.label2.Text = KE.K(330386);
            this.label3.Text = KE.K(330706);
            this.groupBox16.Text = KE.K(330894);
            this.label37.Text = KE.K(331070);
            linkLabel5.Text = KE.K(331195);
            label14.Text = KE.K(331282);
            this.label13.Text = KE.K(331580);
            this.label12.Text = KE.K(331772);
            this.label11.Text = KE.K(332040);
            this.label10.Text = KE.K(332093);
            this.label9.Text = KE.K(332134);
            label19.Text = KE.K(332229);
            label20.Text = KE.K(332365);
            label21.Text = KE.K(332488);
            label8.Text = KE.K(332666);
            radioButton1.Text = KE.K(36349);
            radioButton2.Text = KE.K(36356);
            this.label5.Text = KE.K(332858);
            label4.Text = KE.K(333300);
            this.label6.Text = KE.K(333498);
            label7.Text = KE.K(333948);
            this.wizardPage7.SubTitle = KE.K(334314);
            wizardPage4.SubTitle = KE.K(334397);
            wizardPage6.SubTitle = KE.K(73591);
            wizardPage5.SubTitle = KE.K(334444);
            wizardPage1.SubTitle = KE.K(334487);
            wizardPage2.SubTitle = KE.K(334516);
            wizardPage3.SubTitle = KE.K(334553);
            this.wizardPage9.SubTitle = KE.K(334604);
            this.wizardPage8.SubTitle = KE.K(334683);
            label15.Text = KE.K(334708);
            this.label36.Text = KE.K(335068);
            label18.Text = KE.K(335218);
            // The form caption and the wizard title use the same key, so they always show the same
            // text.
            this.Text = KE.K(335558);
            wizardControl.Title = KE.K(335558);
            wizardControl.NextButton.Text = KE.K(75383);
            wizardControl.CancelButton.Text = KE.K(21567);
            wizardControl.BackButton.Text = KE.K(75402);
            wizardControl.FinishButton.Text = KE.K(335599);
            this.button1.Text = KE.K(335606);
            wizardPage10.SubTitle = KE.K(335703);
            wizardPage12.SubTitle = KE.K(335786);
            checkBox1.Text = KE.K(335893);
            label17.Text = KE.K(336043);
            wizardPage11.SubTitle = KE.K(67011);
            this.label16.Text = KE.K(336467);
            groupBox17.Text = KE.K(336538);
            this.label38.Text = KE.K(336676);
            this.radioButton13.Text = KE.K(336908);
            this.radioButton12.Text = KE.K(337005);
            this.radioButton11.Text = KE.K(337118);
            groupBox3.Text = KE.K(337211);
            wizardPage13.SubTitle = KE.K(337274);
            radioButton4.Text = KE.K(337373);
            groupBox4.Text = KE.K(337448);
            checkBox6.Text = KE.K(337557);
            radioButton5.Text = KE.K(337885);
            // Chained assignments give two controls one shared text from a single lookup; the same
            // pattern is used for the group box pairs below.
            optionControl2.Text = optionControl4.Text = KE.K(54430);
            label22.Text = KE.K(338063);
            this.groupBox13.Text = groupBox6.Text = KE.K(338144);
            optionControl1.Text = optionControl5.Text = KE.K(338181);
            label23.Text = KE.K(338204);
            linkLabel2.Text = KE.K(338360);
            this.groupBox12.Text = groupBox5.Text = KE.K(338566);
            this.checkBox4.Text = KE.K(338613);
            // This caption is assembled from two lookups with the digits of a number spliced
            // between them; label39 below is built the same way.
            optionControl7.Text = KE.K(338901) + System.Convert.ToString(2021) + KE.K(339008);
            groupBox7.Text = KE.K(339121);
            groupBox8.Text = KE.K(312205);
            radioButton6.Text = KE.K(339216);
            radioButton7.Text = KE.K(339259);
            radioButton8.Text = KE.K(312400);
            radioButton9.Text = KE.K(339338);
            radioButton10.Text = KE.K(339494);
            optionControl3.Text = KE.K(339668);
            this.groupBox19.Text = KE.K(339830);
            this.groupBox20.Text = KE.K(339875);
            this.radioButton15.Text = KE.K(339920);
            this.radioButton14.Text = KE.K(339927);
            this.label39.Text = KE.K(339934) + System.Convert.ToString(2023) + KE.K(340516);
            wizardPage15.SubTitle = KE.K(340581);
            this.label26.Text = KE.K(340654);
            this.label27.Text = KE.K(340701);
            this.label28.Text = KE.K(340841);
            this.groupBox10.Text = KE.K(340882);
            groupBox11.Text = "";
            groupBox14.Text = KE.K(340929);
            this.label29.Text = KE.K(340954);
            this.linkLabel4.Text = KE.K(341306);
            groupBox9.Text = KE.K(341440);
            checkBox2.Text = KE.K(341551);
            label25.Text = KE.K(72482);
            this.label30.Text = KE.K(341841);
            checkBox3.Text = KE.K(342533);
            this.label31.Text = KE.K(62703);
            this.label32.Text = KE.K(342745);
            this.label33.Text = KE.K(62688);
            optionControl6.Text = KE.K(312856);
            this.label46.Text = KE.K(342778);
            this.groupBox23.Text = KE.K(342895);
            this.label41.Text = KE.K(342964);
            this.label49.Text = KE.K(343696);
            this.linkLabel7.Text = KE.K(344146);
            groupBox22.Text = KE.K(344312);
            this.label45.Text = KE.K(344417);
            this.label44.Text = KE.K(344579);
            this.label43.Text = KE.K(344903);
            label42.Text = KE.K(345217);
            this.groupBox24.Text = KE.K(345587);
            this.label48.Text = KE.K(345630);
            this.label47.Text = KE.K(84052);
            this.linkLabel6.Text = KE.K(345980);
            this.checkBox7.Text = KE.K(346162);
        }

        private void InitializeWizard()
        {
            // The engine comes from TaxApplication.PK, and engineModule is its ZK member. Line 385 calls ZK
            // on the engine directly rather than through engineModule.
            taxEngine = TaxApplication.PK;
            engineModule = taxEngine.ZK;
            // Starts as null on every construction, whatever an earlier wizard instance held.
            currentText = null;
            ShowInTaskbar = false;
            // Mirrors the constructor flag onto the page's radio button, so a caller can preselect
            // that option.
            radioButton3.Checked = this.optionChecked;
            stringList = new System.Collections.Specialized.StringCollection();
            this.primaryList = new System.Collections.Specialized.StringCollection();
            secondaryList = new System.Collections.Specialized.StringCollection();
            this.stepFlag1 = false;
            this.stepFlag2 = false;
            this.stepFlag3 = false;
            counter = 0;
            // Both values use the same first key and differ only in the second key. They are
            // turned into strings via ToString and feed only the default file name built further
            // down.
            string firstValue = ((object)taxEngine.QF(KE.K(72), KE.K(19700))).ToString();
            string secondValue = ((object)taxEngine.QF(KE.K(72), KE.K(19722))).ToString();
            // panel7 starts hidden at a fixed 600 by 460 size, and a newly created DL is added as
            // its only control from this method.
            panel7.Visible = false;
            panel7.Size = new System.Drawing.Size(600, 460);
            DL hostedControl = new DL();
            panel7.Controls.Add((System.Windows.Forms.Control)hostedControl);
            // Fetched up front and appended last to the default file name.
            string extension = KE.K(120869);
            // When BA does not equal the compared key, groupBox3 and groupBox4 are hidden,
            // groupBox10 is shown and moved to the top, and groupBox14 and groupBox11 are shifted
            // up to fill the gap. Otherwise the default layout is kept, apart from the XF check
            // below.
            if (!taxEngine.BA.Equals(KE.K(2520)))
            {
                groupBox4.Visible = false;
                this.groupBox10.Visible = true;
                // Only the vertical position changes; the X coordinate from the designer layout is
                // kept.
                this.groupBox10.Location = new System.Drawing.Point(this.groupBox10.Location.X, 20);
                groupBox3.Visible = false;
                groupBox14.Location = new System.Drawing.Point(12, 72);
                groupBox11.Location = new System.Drawing.Point(0, 72);
            }
            else
            {
                selectedText = "";
                // On this branch a second engine value can also hide checkBox4 and optionControl7
                // together, so the two always share visibility here.
                if (taxEngine.XF(KE.K(17181), KE.K(346298)).Equals(KE.K(21370)))
                {
                    this.checkBox4.Visible = false;
                    optionControl7.Visible = false;
                }
            }
            // Explicitly reset here, together with readyFlag further down, so construction leaves
            // both false.
            this.processedFlag = false;
            // TaxProcessor.RK is cleared every time a QQ is constructed, whatever state an earlier wizard
            // left it in.
            TaxProcessor.RK = false;
            // The ZK result decides whether wizardPage12 exists at all. When the check is false
            // the page is removed from the page list and pageControl is never wired.
            if (taxEngine.ZK.VVZ() == false)
            {
                wizardControl.WizardPages.Remove(wizardPage12);
            }
            else
            {
                // pageControl gets the application's engine, and YL is attached to its KZ event,
                // only when the page stays in the wizard.
                pageControl.MZ = TaxApplication.PK;
                pageControl.KZ += YL;
            }
            // Each part is capped at 8 characters. For example, "ABCDEFGHIJ" becomes "ABCDEFGH"
            // and "XYZ" stays "XYZ", giving "ABCDEFGHXYZ". An empty value gives length 0, and
            // Substring(0, 0) returns an empty part rather than throwing.
            int firstLength = firstValue.Length > 8 ? 8 : firstValue.Length;
            int secondLength = secondValue.Length > 8 ? 8 : secondValue.Length;
            string fileName = firstValue.Substring(0, firstLength) + secondValue.Substring(0, secondLength);
            // Two KE.K-looked-up substrings are both replaced by the same replacement text, and
            // this runs before the upper-casing, so the replacement text is upper-cased too.
            fileName = fileName.Replace(KE.K(19719), KE.K(146286));
            fileName = fileName.Replace(KE.K(54698), KE.K(146286));
            // Only the combined name is upper-cased; the save directory, the suffix and the
            // extension are concatenated as they are. The result only pre-fills filePathTextBox,
            // so the user can still edit it.
            fileName = ZenleRex.TaxEngine2021.ApplicationStorage.NetFileSaveDir + fileName.ToUpper() + KE.K(346305) + extension;
            this.filePathTextBox.Text = fileName;
            // Any exception from reading the screen's working area is caught and ignored, so
            // construction continues with the designer size and position.
            try
            {
                System.Drawing.Rectangle workingArea = System.Windows.Forms.Screen.FromControl((System.Windows.Forms.Control)this).WorkingArea;
                if (Size.Height > workingArea.Height)
                {
                    // Only the height is reduced, to 20 pixels less than the working area, and the
                    // window moves to the working area's top-left corner. For example, a
                    // 900-pixel-tall form on a 768-pixel working area becomes 748 tall; width is
                    // unchanged.
                    Size = new System.Drawing.Size(Width, workingArea.Height - 20);
                    Location = new System.Drawing.Point(workingArea.X, workingArea.Y);
                }
            }
            catch (System.Exception)
            {
            }
            // Cleared as the last flag before the JD.A calls, so those calls run with the form
            // still not ready.
            this.readyFlag = false;
            // JD.A runs on optionControl6, optionControl2 and optionControl7 only after the layout
            // branches above, so optionControl7 may already be hidden when it is passed in.
            JD.A(optionControl6);
            JD.A(optionControl2);
            JD.A(optionControl7);
        }
        /// <summary>
        /// Passes the disposing flag straight to the base Form with no extra work of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
