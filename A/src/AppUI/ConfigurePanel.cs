/*
 * Shows a settings panel with three groups, each offering a NEW and an OLD radio button beside an
 * explanatory label. It also shows a fixed description, plus two labels that share one spot at the
 * bottom: lblDownloadCommnd and label7. On load, RefreshUI fills in texts from KE.K according to
 * TaxApplication.taxFormLanguage. Each radio button change runs onGrpChanges, which reads the
 * current selections in all three groups. It then shows one of the two bottom labels and raises
 * PanelChanged with a flag for listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using A;

using ZenleRex.TaxEngine2021;

namespace AppUI
{
    public class ConfigurePanel : System.Windows.Forms.UserControl
    {
        #region Windows Designer Genetated code
        private TaxEngineManager aboutInformer;
        private System.Windows.Forms.GroupBox grpPprTypes;
        private System.Windows.Forms.GroupBox grpSoftwareUpdate;
        private System.Windows.Forms.Label lblIsOlder;
        private System.Windows.Forms.PictureBox pcrIsOlder;
        private System.Windows.Forms.Label lblDownloadCommnd;
        private System.Windows.Forms.GroupBox grpConfigType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton fgRedBtn;
        private System.Windows.Forms.RadioButton fgGreyBtn;
        private System.Windows.Forms.GroupBox grpPrintInType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton graysacleBtn;
        private System.Windows.Forms.RadioButton colorBtn;
        private System.Windows.Forms.RadioButton allcolPaperRBtn;
        private System.Windows.Forms.RadioButton allcolPaperBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        #endregion

        /// <summary>
        /// Both constructors build the same controls; this one leaves aboutInformer unset until the
        /// AboutInformer setter is called.
        /// </summary>
        public ConfigurePanel()
        {
            InitializeComponent();
            // lblDownloadCommnd and label7 both sit at (6, 360) with the same size, so both start
            // hidden and onGrpChanges shows at most one of them.
            lblDownloadCommnd.Visible = false;
            label7.Visible = false;
        }
        public ConfigurePanel(TaxEngineManager informer)
        {
            InitializeComponent();

            this.aboutInformer = informer;
            lblDownloadCommnd.Visible = false;
            label7.Visible = false;
        }

        /// <summary>
        /// Raised by onGrpChanges with true when all three groups are on OLD, and with false when
        /// any group is on NEW.
        /// </summary>
        public event PanelChangedHandler PanelChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurePanel));
            this.grpSoftwareUpdate = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDownloadCommnd = new System.Windows.Forms.Label();
            this.pcrIsOlder = new System.Windows.Forms.PictureBox();
            this.lblIsOlder = new System.Windows.Forms.Label();
            this.grpPprTypes = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fgRedBtn = new System.Windows.Forms.RadioButton();
            this.fgGreyBtn = new System.Windows.Forms.RadioButton();
            this.grpConfigType = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.graysacleBtn = new System.Windows.Forms.RadioButton();
            this.colorBtn = new System.Windows.Forms.RadioButton();
            this.grpPrintInType = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.allcolPaperRBtn = new System.Windows.Forms.RadioButton();
            this.allcolPaperBtn = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.grpSoftwareUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcrIsOlder)).BeginInit();
            this.grpPprTypes.SuspendLayout();
            this.grpConfigType.SuspendLayout();
            this.grpPrintInType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSoftwareUpdate
            // 
            this.grpSoftwareUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grpSoftwareUpdate.Controls.Add(this.label7);
            this.grpSoftwareUpdate.Controls.Add(this.lblDownloadCommnd);
            this.grpSoftwareUpdate.Controls.Add(this.pcrIsOlder);
            this.grpSoftwareUpdate.Controls.Add(this.lblIsOlder);
            this.grpSoftwareUpdate.Controls.Add(this.grpPprTypes);
            this.grpSoftwareUpdate.Controls.Add(this.grpConfigType);
            this.grpSoftwareUpdate.Controls.Add(this.grpPrintInType);
            this.grpSoftwareUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpSoftwareUpdate.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSoftwareUpdate.ForeColor = System.Drawing.Color.Blue;
            this.grpSoftwareUpdate.Location = new System.Drawing.Point(3, 3);
            this.grpSoftwareUpdate.Name = "grpSoftwareUpdate";
            this.grpSoftwareUpdate.Size = new System.Drawing.Size(625, 403);
            this.grpSoftwareUpdate.TabIndex = 3;
            this.grpSoftwareUpdate.TabStop = false;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(6, 360);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(613, 32);
            this.label7.TabIndex = 9;
            this.label7.Text = "Note! All default settings are being changed as you select another option.";
            // 
            // lblDownloadCommnd
            // 
            this.lblDownloadCommnd.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadCommnd.Location = new System.Drawing.Point(6, 360);
            this.lblDownloadCommnd.Name = "lblDownloadCommnd";
            this.lblDownloadCommnd.Size = new System.Drawing.Size(613, 32);
            this.lblDownloadCommnd.TabIndex = 8;
            this.lblDownloadCommnd.Text = "There is newer release of this Tax Engine available. Click here for Download.";
            // 
            // pcrIsOlder
            // 
            this.pcrIsOlder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcrIsOlder.BackgroundImage")));
            this.pcrIsOlder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcrIsOlder.Location = new System.Drawing.Point(7, 18);
            this.pcrIsOlder.Name = "pcrIsOlder";
            this.pcrIsOlder.Size = new System.Drawing.Size(32, 32);
            this.pcrIsOlder.TabIndex = 7;
            this.pcrIsOlder.TabStop = false;
            // 
            // lblIsOlder
            // 
            this.lblIsOlder.ForeColor = System.Drawing.Color.Black;
            this.lblIsOlder.Location = new System.Drawing.Point(45, 18);
            this.lblIsOlder.Name = "lblIsOlder";
            this.lblIsOlder.Size = new System.Drawing.Size(565, 45);
            this.lblIsOlder.TabIndex = 6;
            this.lblIsOlder.Text = "Changing user configuration changes application preferences (including what would" +
    " be hided) and default documents preferences (Main and PPR). ";
            // 
            // grpPprTypes
            // 
            this.grpPprTypes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpPprTypes.Controls.Add(this.label5);
            this.grpPprTypes.Controls.Add(this.fgRedBtn);
            this.grpPprTypes.Controls.Add(this.fgGreyBtn);
            this.grpPprTypes.Location = new System.Drawing.Point(6, 256);
            this.grpPprTypes.Name = "grpPprTypes";
            this.grpPprTypes.Size = new System.Drawing.Size(613, 94);
            this.grpPprTypes.TabIndex = 5;
            this.grpPprTypes.TabStop = false;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(87, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(507, 55);
            this.label5.TabIndex = 4;
            this.label5.Text = "PPR boxes, fonts,  and other table colors are designed selection that prints pink" +
    " tax liability sheets and grey tax assessment schedules.";
            // 
            // fgRedBtn
            // 
            this.fgRedBtn.AutoSize = true;
            this.fgRedBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.fgRedBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fgRedBtn.Location = new System.Drawing.Point(11, 21);
            this.fgRedBtn.Name = "fgRedBtn";
            this.fgRedBtn.Size = new System.Drawing.Size(50, 20);
            this.fgRedBtn.TabIndex = 2;
            this.fgRedBtn.TabStop = true;
            this.fgRedBtn.Text = "NEW";
            this.fgRedBtn.UseVisualStyleBackColor = false;
            this.fgRedBtn.CheckedChanged += new System.EventHandler(this.newRadioBtn_CheckedChanged);
            // 
            // fgGreyBtn
            // 
            this.fgGreyBtn.AutoSize = true;
            this.fgGreyBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.fgGreyBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fgGreyBtn.Location = new System.Drawing.Point(11, 56);
            this.fgGreyBtn.Name = "fgGreyBtn";
            this.fgGreyBtn.Size = new System.Drawing.Size(44, 20);
            this.fgGreyBtn.TabIndex = 3;
            this.fgGreyBtn.TabStop = true;
            this.fgGreyBtn.Text = "OLD";
            this.fgGreyBtn.UseVisualStyleBackColor = false;
            this.fgGreyBtn.CheckedChanged += new System.EventHandler(this.fgGreyBtn_CheckedChanged);
            // 
            // grpConfigType
            // 
            this.grpConfigType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpConfigType.Controls.Add(this.label4);
            this.grpConfigType.Controls.Add(this.graysacleBtn);
            this.grpConfigType.Controls.Add(this.colorBtn);
            this.grpConfigType.Location = new System.Drawing.Point(6, 156);
            this.grpConfigType.Name = "grpConfigType";
            this.grpConfigType.Size = new System.Drawing.Size(613, 94);
            this.grpConfigType.TabIndex = 5;
            this.grpConfigType.TabStop = false;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(87, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(507, 70);
            this.label4.TabIndex = 4;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // graysacleBtn
            // 
            this.graysacleBtn.AutoSize = true;
            this.graysacleBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.graysacleBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.graysacleBtn.Location = new System.Drawing.Point(11, 21);
            this.graysacleBtn.Name = "graysacleBtn";
            this.graysacleBtn.Size = new System.Drawing.Size(50, 20);
            this.graysacleBtn.TabIndex = 2;
            this.graysacleBtn.TabStop = true;
            this.graysacleBtn.Text = "NEW";
            this.graysacleBtn.UseVisualStyleBackColor = false;
            this.graysacleBtn.CheckedChanged += new System.EventHandler(this.newRadioBtn_CheckedChanged);
            // 
            // colorBtn
            // 
            this.colorBtn.AutoSize = true;
            this.colorBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.colorBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colorBtn.Location = new System.Drawing.Point(11, 56);
            this.colorBtn.Name = "colorBtn";
            this.colorBtn.Size = new System.Drawing.Size(44, 20);
            this.colorBtn.TabIndex = 3;
            this.colorBtn.TabStop = true;
            this.colorBtn.Text = "OLD";
            this.colorBtn.UseVisualStyleBackColor = false;
            this.colorBtn.CheckedChanged += new System.EventHandler(this.fgGreyBtn_CheckedChanged);
            // 
            // grpPrintInType
            // 
            this.grpPrintInType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpPrintInType.Controls.Add(this.label3);
            this.grpPrintInType.Controls.Add(this.allcolPaperRBtn);
            this.grpPrintInType.Controls.Add(this.allcolPaperBtn);
            this.grpPrintInType.Location = new System.Drawing.Point(6, 56);
            this.grpPrintInType.Name = "grpPrintInType";
            this.grpPrintInType.Size = new System.Drawing.Size(613, 94);
            this.grpPrintInType.TabIndex = 4;
            this.grpPrintInType.TabStop = false;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(87, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(507, 55);
            this.label3.TabIndex = 4;
            this.label3.Text = KE.K(484261);
            // 
            // allcolPaperRBtn
            // 
            this.allcolPaperRBtn.AutoSize = true;
            this.allcolPaperRBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.allcolPaperRBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.allcolPaperRBtn.Location = new System.Drawing.Point(11, 21);
            this.allcolPaperRBtn.Name = "allcolPaperRBtn";
            this.allcolPaperRBtn.Size = new System.Drawing.Size(50, 20);
            this.allcolPaperRBtn.TabIndex = 2;
            this.allcolPaperRBtn.TabStop = true;
            this.allcolPaperRBtn.Text = "NEW";
            this.allcolPaperRBtn.UseVisualStyleBackColor = false;
            this.allcolPaperRBtn.CheckedChanged += new System.EventHandler(this.newRadioBtn_CheckedChanged);
            // 
            // allcolPaperBtn
            // 
            this.allcolPaperBtn.AutoSize = true;
            this.allcolPaperBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.allcolPaperBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.allcolPaperBtn.Location = new System.Drawing.Point(11, 56);
            this.allcolPaperBtn.Name = "allcolPaperBtn";
            this.allcolPaperBtn.Size = new System.Drawing.Size(44, 20);
            this.allcolPaperBtn.TabIndex = 3;
            this.allcolPaperBtn.TabStop = true;
            this.allcolPaperBtn.Text = "OLD";
            this.allcolPaperBtn.UseVisualStyleBackColor = false;
            this.allcolPaperBtn.CheckedChanged += new System.EventHandler(this.fgGreyBtn_CheckedChanged);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 360);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(613, 32);
            this.label6.TabIndex = 8;
            this.label6.Text = "There is newer release of this Tax Engine available. Click here for Download.";
            // 
            // ConfigurePanel
            // 
            this.Controls.Add(this.grpSoftwareUpdate);
            this.Name = "SUPConfigurePanel";
            this.Size = new System.Drawing.Size(631, 409);
            this.Load += new System.EventHandler(this.OnLoad);
            this.grpSoftwareUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcrIsOlder)).EndInit();
            this.grpPprTypes.ResumeLayout(false);
            this.grpPprTypes.PerformLayout();
            this.grpConfigType.ResumeLayout(false);
            this.grpConfigType.PerformLayout();
            this.grpPrintInType.ResumeLayout(false);
            this.grpPrintInType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region This Class Components
       
        public TaxEngineManager AboutInformer
        {
            set
            {
                aboutInformer = value;
            }
        }

        #endregion

        /// <summary>
        /// English replaces every button caption and all five labels; any other language replaces
        /// only label3, label4 and label5, leaving the other designer texts in place.
        /// </summary>
        private void RefreshUI()
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                this.fgRedBtn.Text =
                    this.graysacleBtn.Text =
                    this.allcolPaperRBtn.Text = KE.K(36356);
                this.fgGreyBtn.Text =
                    this.colorBtn.Text =
                    this.allcolPaperBtn.Text = KE.K(36349);
                this.lblIsOlder.Text = KE.K(484699);
                this.lblDownloadCommnd.Text = KE.K(484995);
                this.label7.Text = KE.K(485183);
                this.label3.Text = KE.K(485443);
                this.label4.Text = KE.K(485853);
                this.label5.Text = KE.K(486449);
                // Return keeps the non-English texts below from overwriting the English ones just
                // set.
                return;
            }
            this.label3.Text = KE.K(486709);
            this.label4.Text = KE.K(487075);
            this.label5.Text = KE.K(487573);
        }
        /// <summary>
        /// The language is read once here, when the control first loads; the texts are not
        /// refreshed later by this class.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.RefreshUI();
        }


        /// <summary>
        /// Every NEW button uses this handler and every OLD button uses fgGreyBtn_CheckedChanged;
        /// both only rerun onGrpChanges.
        /// </summary>
        private void newRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.onGrpChanges();
        }
        private void fgGreyBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.onGrpChanges();
        }

        /// <summary>
        /// The result is recomputed from current Checked states, not from the sender.
        /// CheckedChanged fires for the button being cleared as well as the one being set, so one
        /// click can run this twice. Example: OLD, OLD, OLD shows lblDownloadCommnd and raises
        /// true. Changing one group to NEW shows label7 and raises false. If some groups have
        /// nothing checked and none is on NEW, nothing changes.
        /// </summary>
        private void onGrpChanges()
        {
            if (this.allcolPaperBtn.Checked)
            {
                if (this.colorBtn.Checked)
                {
                    if (this.fgGreyBtn.Checked)
                    {
                        this.lblDownloadCommnd.Visible = true;
                        this.label7.Visible = false;
                        if (this.PanelChanged != null)
                        {
                            this.PanelChanged(this, true);
                        }
                        return;
                    }
                }
            }
            // Reached when at least one OLD button is unchecked.
            if (this.allcolPaperRBtn.Checked || this.graysacleBtn.Checked || this.fgRedBtn.Checked)
            {
                this.lblDownloadCommnd.Visible = false;
                this.label7.Visible = true;
                if (this.PanelChanged != null)
                {
                    this.PanelChanged(this, false);
                }
            }
        }

        /// <summary>
        /// isrequired carries the flag passed by onGrpChanges: true only for the all-OLD case.
        /// </summary>
        public delegate void PanelChangedHandler(object sender, bool isrequired);
    }
}
