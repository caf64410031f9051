using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace App.Tipping {
    internal class EmbeddedAssemblyLoader {
        private static readonly Assembly embeddedAssembly;
        static EmbeddedAssemblyLoader() {
            // Both handlers are registered before the Assembly.Load below, because that load can
            // only succeed through OnAssemblyResolve.
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(OnResourceResolve);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The embedded library is requested by the same name as its resource, e.g. "App,
            // Version=..." gives "App&&".
            string resourceName = GetResourceName(assembly);
            embeddedAssembly = Assembly.Load(resourceName);
        }
        public EmbeddedAssemblyLoader() {
        }
        /// <summary>
        /// The body is empty; calling it only forces the static constructor to run once.
        /// </summary>
        internal static void Initialize() {
        }
        private static Assembly OnAssemblyResolve(object sender,ResolveEventArgs args) {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = GetResourceName(assembly);
            // Only names starting with the resource name are served; any other request returns
            // null so other resolvers can try.
            if(args.Name.StartsWith(resourceName)) {
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                // The resource bytes pass through D.B before loading, so the raw stream is not
                // itself a loadable assembly.
                byte[] data =D.B(97L,stream);
                return Assembly.Load(data);
            }
            return null;
        }
        /// <summary>
        /// Keeps the simple name before the first comma and appends two '&amp;' characters. A name
        /// without a comma is used whole.
        /// </summary>
        private static string GetResourceName(Assembly assembly) {
            string name =assembly.FullName;
            int commaIndex = name.IndexOf(',');
            if(commaIndex >= 0) {
                name = name.Substring(0,commaIndex);
            }
            return name+'&'+'&';
        }
        private static Assembly OnResourceResolve(object sender,ResolveEventArgs args) {
            // Returns the library only when it holds a resource with exactly the requested name.
            // Before the library has loaded, the field is null and null is returned.
            if( embeddedAssembly!=null) {
                foreach(string resourceName in embeddedAssembly.GetManifestResourceNames()) {
                    if(resourceName == args.Name)return embeddedAssembly;
                }
                return null;
            }
            return embeddedAssembly;
        }
    }
    public class TipForm : Form {
        private string clientName;
        private string email;
        private string province;
        private float amount;
        private IContainer components;
        private ActionBar actionBar;
        private GroupBox clientGroupBox;
        private TextBox nameTextBox;
        private Label nameLabel;
        private Label provinceLabel;
        private TextBox emailTextBox;
        private Label emailLabel;
        private GroupBox amountGroupBox;
        private Label totalValueLabel;
        private Label taxValueLabel;
        private Label baseAmountValueLabel;
        private Label totalLabel;
        private Label taxLabel;
        private Label baseAmountLabel;
        private ComboBox provinceComboBox;
        public TipForm() {
            InitializeComponent();
            ShowInTaskbar=false;
            // Setting index 0 raises OnProvinceChanged, so the tax and total labels are filled
            // before the form is first shown.
            provinceComboBox.SelectedIndex = 0;
            if(RunContext.WZ == RunMode.French) {
                clientGroupBox.Text = LocalizedText.K(1);
                this.provinceLabel.Text = LocalizedText.K(151);
                this.nameLabel.Text = LocalizedText.K(210);
                this.amountGroupBox.Text = LocalizedText.K(1829);
                this.baseAmountLabel.Text = LocalizedText.K(1880);
                this.taxLabel.Text = LocalizedText.K(1905);
                this.totalLabel.Text = LocalizedText.K(1936);
                this.Text = LocalizedText.K(1969);
            }
        }
        /// <summary>
        /// This array, provinceCodes, taxRates and the combo box items are parallel: all 13 entries
        /// must stay in the same order, since each is indexed by SelectedIndex.
        /// </summary>
        internal static object[] provinceNames = new object[13]
        {
            LocalizedText.K(467),LocalizedText.K(1066),LocalizedText.K(515),
            LocalizedText.K(1107),LocalizedText.K(1142),LocalizedText.K(1189),
            LocalizedText.K(1240),LocalizedText.K(676),LocalizedText.K(691),
            LocalizedText.K(1271),LocalizedText.K(1314),LocalizedText.K(760),LocalizedText.K(785)
        };
        internal static string[] provinceCodes = new string[13]
        {
            LocalizedText.K(1327),LocalizedText.K(1332),LocalizedText.K(1337),
            LocalizedText.K(1342),LocalizedText.K(1347),LocalizedText.K(1352),
            LocalizedText.K(1357),LocalizedText.K(1362),LocalizedText.K(1367),
            LocalizedText.K(1372),LocalizedText.K(1377),LocalizedText.K(1382),
            LocalizedText.K(1387)
        };
        internal static float[] taxRates = new float[13] {
           0.05f,0.12f,0.12f,0.15f,0.15f,0.05f,0.15f,0.05f,0.13f,0.15f,0.14975f,0.11f,0.05f
        };
        private void OnActionClick(object sender,EventArgs e) {
            ClName=this.nameTextBox.Text;
            Email=this.emailTextBox.Text;
            // With no selection, Prov keeps its earlier value.
            if(provinceComboBox.SelectedIndex!= -1) {
                Prov=provinceCodes[provinceComboBox.SelectedIndex];
            }
            DialogResult=DialogResult.OK;
            // Hides rather than closes, so the caller can still read ClName, Email, Prov and
            // Amount.
            this.Hide();
        }
        public string ClName {
            get {
                return this.clientName;
            }
            set {
                this.clientName=value;
            }
        }
        public string Email {
            get {
                return email;
            }
            set {
                email=value;
            }
        }

        public string Prov {
            get {
                return province;
            }
            set {
                province=value;
            }
        }
        public float Amount {
            get {
                return this.amount;
            }
            set {
                this.amount=value;
            }
        }
        private void OnProvinceChanged(object sender,EventArgs e) {
            // Expects SelectedIndex in 0..12. The tax on the fixed 15 is rounded to cents with
            // halves going up. For example, 15 × 0.14975 = 2.24625 gives 2.25 and a total of
            // 17.25, and 15 × 0.13 gives 1.95 and a total of 16.95.
            float tax = (float)Math.Round(15d*taxRates[provinceComboBox.SelectedIndex],2,MidpointRounding.AwayFromZero);
            Amount=15+tax;
            this.taxValueLabel.Text=string.Format(LocalizedText.K(1412),tax);
            this.totalValueLabel.Text=string.Format(LocalizedText.K(1412),Amount);
        }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.actionBar=new ActionBar();
            this.clientGroupBox=new GroupBox();
            this.amountGroupBox=new GroupBox();
            this.totalValueLabel=new Label();
            this.taxValueLabel=new Label();
            this.baseAmountValueLabel=new Label();
            this.totalLabel=new Label();
            this.taxLabel=new Label();
            this.baseAmountLabel=new Label();
            this.provinceComboBox=new ComboBox();
            this.provinceLabel=new Label();
            this.emailTextBox=new TextBox();
            this.emailLabel=new Label();
            this.nameTextBox=new TextBox();
            this.nameLabel=new Label();
            this.clientGroupBox.SuspendLayout();
            this.amountGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.actionBar.BackColor=System.Drawing.Color.DeepSkyBlue;
            this.actionBar.BorderStyle=BorderStyle.FixedSingle;
            this.actionBar.Dock=DockStyle.Bottom;
            this.actionBar.Location=new System.Drawing.Point(0,318);
            this.actionBar.Margin=new Padding(4,5,4,5);
            this.actionBar.Name=LocalizedText.K(991);
            this.actionBar.Size=new System.Drawing.Size(552,46);
            this.actionBar.TabIndex=1;
            this.actionBar.C+=new EventHandler(OnActionClick);
            this.clientGroupBox.Controls.Add(this.amountGroupBox);
            this.clientGroupBox.Controls.Add(this.provinceComboBox);
            this.clientGroupBox.Controls.Add(this.provinceLabel);
            this.clientGroupBox.Controls.Add(this.emailTextBox);
            this.clientGroupBox.Controls.Add(this.emailLabel);
            this.clientGroupBox.Controls.Add(this.nameTextBox);
            this.clientGroupBox.Controls.Add(this.nameLabel);
            this.clientGroupBox.Location=new System.Drawing.Point(15,16);
            this.clientGroupBox.Margin=new Padding(2);
            this.clientGroupBox.Name=LocalizedText.K(272);
            this.clientGroupBox.Padding=new Padding(2);
            this.clientGroupBox.Size=new System.Drawing.Size(527,283);
            this.clientGroupBox.TabIndex=2;
            this.clientGroupBox.TabStop=false;
            this.clientGroupBox.Text=LocalizedText.K(291);
            this.amountGroupBox.Controls.Add(this.totalValueLabel);
            this.amountGroupBox.Controls.Add(this.taxValueLabel);
            this.amountGroupBox.Controls.Add(this.baseAmountValueLabel);
            this.amountGroupBox.Controls.Add(this.totalLabel);
            this.amountGroupBox.Controls.Add(this.taxLabel);
            this.amountGroupBox.Controls.Add(this.baseAmountLabel);
            this.amountGroupBox.Location=new System.Drawing.Point(67,150);
            this.amountGroupBox.Margin=new Padding(2);
            this.amountGroupBox.Name=LocalizedText.K(1431);
            this.amountGroupBox.Padding=new Padding(2);
            this.amountGroupBox.Size=new System.Drawing.Size(354,116);
            this.amountGroupBox.TabIndex=18;
            this.amountGroupBox.TabStop=false;
            this.amountGroupBox.Text=LocalizedText.K(1450);
            this.totalValueLabel.AutoSize=true;
            this.totalValueLabel.Font=new System.Drawing.Font(LocalizedText.K(1501),8F,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
            this.totalValueLabel.ForeColor=Color.Black;
            this.totalValueLabel.Location=new System.Drawing.Point(147,86);
            this.totalValueLabel.Name=LocalizedText.K(1542);
            this.totalValueLabel.Size=new System.Drawing.Size(46,13);
            this.totalValueLabel.TabIndex=21;
            this.totalValueLabel.Text=LocalizedText.K(1563);
            this.taxValueLabel.AutoSize=true;
            this.taxValueLabel.Font=new System.Drawing.Font(LocalizedText.K(1501),8F,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
            this.taxValueLabel.ForeColor=Color.Black;
            this.taxValueLabel.Location=new System.Drawing.Point(154,59);
            this.taxValueLabel.Name=LocalizedText.K(1576);
            this.taxValueLabel.Size=new System.Drawing.Size(39,13);
            this.taxValueLabel.TabIndex=20;
            this.taxValueLabel.Text=LocalizedText.K(1593);
            this.baseAmountValueLabel.AutoSize=true;
            this.baseAmountValueLabel.Font=new System.Drawing.Font(LocalizedText.K(1501),8F,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
            this.baseAmountValueLabel.ForeColor=Color.Black;
            this.baseAmountValueLabel.Location=new System.Drawing.Point(147,34);
            this.baseAmountValueLabel.Name=LocalizedText.K(1604);
            this.baseAmountValueLabel.Size=new System.Drawing.Size(46,13);
            this.baseAmountValueLabel.TabIndex=19;
            this.baseAmountValueLabel.Text=LocalizedText.K(1627);
            this.totalLabel.ForeColor=Color.Black;
            this.totalLabel.Location=new System.Drawing.Point(16,78);
            this.totalLabel.Name=LocalizedText.K(1640);
            this.totalLabel.Size=new System.Drawing.Size(112,28);
            this.totalLabel.TabIndex=18;
            this.totalLabel.Text=LocalizedText.K(1653);
            this.totalLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            this.taxLabel.ForeColor=Color.Black;
            this.taxLabel.Location=new System.Drawing.Point(22,55);
            this.taxLabel.Name=LocalizedText.K(1694);
            this.taxLabel.Size=new System.Drawing.Size(106,20);
            this.taxLabel.TabIndex=17;
            this.taxLabel.Text=LocalizedText.K(1707);
            this.taxLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            this.baseAmountLabel.ForeColor=Color.Black;
            this.baseAmountLabel.Location=new System.Drawing.Point(16,34);
            this.baseAmountLabel.Name=LocalizedText.K(408);
            this.baseAmountLabel.Size=new System.Drawing.Size(110,13);
            this.baseAmountLabel.TabIndex=16;
            this.baseAmountLabel.Text=LocalizedText.K(1728);
            this.baseAmountLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            this.provinceComboBox.FormattingEnabled=true;
            this.provinceComboBox.Items.AddRange(new object[13] {
                LocalizedText.K(467),LocalizedText.K(482),LocalizedText.K(515),LocalizedText.K(532),LocalizedText.K(559),LocalizedText.K(610),
                LocalizedText.K(653),LocalizedText.K(676),LocalizedText.K(691),LocalizedText.K(706),LocalizedText.K(747),LocalizedText.K(760),LocalizedText.K(785)
            });
            this.provinceComboBox.Location=new System.Drawing.Point(224,109);
            this.provinceComboBox.Margin=new Padding(2);
            this.provinceComboBox.Name=LocalizedText.K(796);
            this.provinceComboBox.Size=new System.Drawing.Size(171,21);
            this.provinceComboBox.TabIndex=17;
            this.provinceComboBox.SelectedIndexChanged+=new EventHandler(OnProvinceChanged);
            this.provinceLabel.ForeColor=Color.Black;
            this.provinceLabel.Location=new System.Drawing.Point(5,109);
            this.provinceLabel.Name=LocalizedText.K(821);
            this.provinceLabel.Size=new System.Drawing.Size(214,18);
            this.provinceLabel.TabIndex=15;
            this.provinceLabel.Text=LocalizedText.K(834);
            this.provinceLabel.TextAlign=ContentAlignment.MiddleRight;
            this.emailTextBox.BackColor=Color.FromArgb(255, 247, 135);
            this.emailTextBox.ForeColor=Color.Black;
            this.emailTextBox.BorderStyle=BorderStyle.FixedSingle;
            this.emailTextBox.Location=new System.Drawing.Point(67,70);
            this.emailTextBox.Name=LocalizedText.K(877);
            this.emailTextBox.Size=new System.Drawing.Size(328,20);
            this.emailTextBox.TabIndex=14;
            this.emailLabel.AutoSize=true;
            this.emailLabel.ForeColor=Color.Black;
            this.emailLabel.Location=new System.Drawing.Point(15,73);
            this.emailLabel.Name=LocalizedText.K(902);
            this.emailLabel.Size=new System.Drawing.Size(35,13);
            this.emailLabel.TabIndex=13;
            this.emailLabel.Text=LocalizedText.K(915);
            this.nameTextBox.BackColor=Color.FromArgb(255, 247, 135);
            this.nameTextBox.ForeColor=Color.Black;
            this.nameTextBox.BorderStyle=BorderStyle.FixedSingle;
            this.nameTextBox.Location=new System.Drawing.Point(67,34);
            this.nameTextBox.Name=LocalizedText.K(1747);
            this.nameTextBox.Size=new System.Drawing.Size(328,20);
            this.nameTextBox.TabIndex=11;
            this.nameLabel.AutoSize=true;
            this.nameLabel.ForeColor=Color.Black;
            this.nameLabel.Location=new System.Drawing.Point(15,36);
            this.nameLabel.Name=LocalizedText.K(953);
            this.nameLabel.Size=new System.Drawing.Size(38,13);
            this.nameLabel.TabIndex=12;
            this.nameLabel.Text=LocalizedText.K(1770);
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode=AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(552,364);
            this.Controls.Add(this.clientGroupBox);
            this.Controls.Add(this.actionBar);
            this.Margin=new Padding(2);
            this.Name=LocalizedText.K(1781);
            this.Text=LocalizedText.K(1804);
            this.clientGroupBox.ResumeLayout(false);
            this.clientGroupBox.PerformLayout();
            this.amountGroupBox.ResumeLayout(false);
            this.amountGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
