/*
 * A user control with two option check boxes, of which at most one stays checked, plus a detail
 * box that is usable only under the second. All three are bound to fields under KE.K(72): XZ
 * restores them, FZ saves each as one of two values and GZ relabels by language. The first two
 * keys are the ones JL uses for its questions 1 and 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public class QL : System.Windows.Forms.UserControl, XL
    {
        private TaxEngineManager dataManager = null;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox;
        private CheckBox firstOptionCheckBox;
        private CheckBox secondOptionDetailCheckBox;
        private CheckBox secondOptionCheckBox;
        private TableLayoutPanel tableLayoutPanel;
        public QL(TaxEngineManager dataManager)
        {
            this.InitializeComponent();
            this.dataManager = dataManager;
        }
        /// <summary>
        /// Order matters: setting the first box runs its handler, and checking the second
        /// afterwards clears the first. If both stored values start with KE.K(19954), the result is
        /// first unchecked and second checked. The detail box is read only once the second is
        /// checked, because that check is what enables it.
        /// </summary>
        public void XZ()
        {
            bool v = dataManager.GetData(KE.K(72), KE.K(453529)).ToString().StartsWith(KE.K(19954));
            this.firstOptionCheckBox.Checked = v;
            if (dataManager.GetData(KE.K(72), KE.K(454346)).ToString().
                 StartsWith(KE.K(19954)))
            {
                this.secondOptionCheckBox.Checked = true;
                bool B = dataManager.GetData(KE.K(72), KE.K(454361)).
                            ToString().StartsWith(KE.K(19954));
                secondOptionDetailCheckBox.Checked = B;
            }
        }
        /// <summary>
        /// Always writes all three fields, so the detail field gets KE.K(33599) whenever the second
        /// option is off.
        /// </summary>
        public void FZ()
        {
            dataManager.SetData(KE.K(72), KE.K(453529), (Object)(
                    this.firstOptionCheckBox.Checked ? KE.K(27363) : KE.K(33599)));

            dataManager.SetData(KE.K(72), KE.K(454346), (Object)(
                    this.secondOptionCheckBox.Checked ? KE.K(27363) : KE.K(33599)));

            dataManager.SetData(KE.K(72), KE.K(454361), (Object)(secondOptionDetailCheckBox.Checked ? KE.K(27363) : KE.K(33599)));
        }
        public void GZ()
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                firstOptionCheckBox.Text = KE.K(454388);
                secondOptionCheckBox.Text = KE.K(454786);
                secondOptionDetailCheckBox.Text = KE.K(454974);
            }
            else
            {
                groupBox.Text = KE.K(19441);
                firstOptionCheckBox.Text = KE.K(455170);
                secondOptionCheckBox.Text = KE.K(455588);
                secondOptionDetailCheckBox.Text = KE.K(455818);
            }
        }
        private void FirstOptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.firstOptionCheckBox.Checked)
                this.secondOptionCheckBox.Checked = false;
        }
        /// <summary>
        /// Unchecking the second option also clears and disables the detail box, so the detail is
        /// never left checked without it.
        /// </summary>
        private void SecondOptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.secondOptionCheckBox.Checked)
            {
                secondOptionDetailCheckBox.Enabled = true;
                firstOptionCheckBox.Checked = false;
            }
            else
            {
                secondOptionDetailCheckBox.Enabled = false;
                secondOptionDetailCheckBox.Checked = false;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.firstOptionCheckBox = new System.Windows.Forms.CheckBox();
            secondOptionDetailCheckBox = new System.Windows.Forms.CheckBox();
            secondOptionCheckBox = new System.Windows.Forms.CheckBox();
            groupBox.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(this.tableLayoutPanel);
            groupBox.Font = new System.Drawing.Font(KE.K(12834), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox.ForeColor = System.Drawing.Color.Black;
            groupBox.Location = new System.Drawing.Point(0, 50);
            groupBox.Name = KE.K(454142);
            groupBox.Size = new System.Drawing.Size(652, 218);
            groupBox.TabIndex = 1;
            groupBox.TabStop = false;
            groupBox.Text = KE.K(454175);
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel.Controls.Add(this.firstOptionCheckBox, 0, 0);
            tableLayoutPanel.Controls.Add(secondOptionDetailCheckBox, 0, 2);
            tableLayoutPanel.Controls.Add(secondOptionCheckBox, 0, 1);
            tableLayoutPanel.Location = new System.Drawing.Point(9, 21);
            tableLayoutPanel.Name = KE.K(456052);
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(637, 182);
            tableLayoutPanel.TabIndex = 1;
            // 
            // firstOptionCheckBox
            // 
            this.firstOptionCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.firstOptionCheckBox.ForeColor = System.Drawing.Color.Black;
            this.firstOptionCheckBox.Location = new System.Drawing.Point(10, 10);
            this.firstOptionCheckBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.firstOptionCheckBox.Name = KE.K(454286);
            this.firstOptionCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.firstOptionCheckBox.Size = new System.Drawing.Size(620, 57);
            this.firstOptionCheckBox.TabIndex = 1;
            this.firstOptionCheckBox.Text = KE.K(454388);
            this.firstOptionCheckBox.UseVisualStyleBackColor = false;
            this.firstOptionCheckBox.CheckedChanged += new System.EventHandler(this.FirstOptionCheckBox_CheckedChanged);
            // 
            // secondOptionDetailCheckBox
            // 
            secondOptionDetailCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            secondOptionDetailCheckBox.Enabled = false;
            secondOptionDetailCheckBox.ForeColor = System.Drawing.Color.Black;
            secondOptionDetailCheckBox.Location = new System.Drawing.Point(20, 131);
            secondOptionDetailCheckBox.Margin = new System.Windows.Forms.Padding(20, 5, 010, 10);
            secondOptionDetailCheckBox.Name = KE.K(456091);
            secondOptionDetailCheckBox.Size = new System.Drawing.Size(610, 45);
            secondOptionDetailCheckBox.TabIndex = 4;
            secondOptionDetailCheckBox.Text = KE.K(454974);
            secondOptionDetailCheckBox.UseVisualStyleBackColor = false;
            // 
            // secondOptionCheckBox
            // 
            secondOptionCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            secondOptionCheckBox.ForeColor = System.Drawing.Color.Black;
            secondOptionCheckBox.Location = new System.Drawing.Point(10, 82);
            secondOptionCheckBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 5);
            secondOptionCheckBox.Name = KE.K(456140);
            secondOptionCheckBox.Size = new System.Drawing.Size(620, 39);
            secondOptionCheckBox.TabIndex = 3;
            secondOptionCheckBox.Text = KE.K(454786);
            secondOptionCheckBox.UseVisualStyleBackColor = false;
            secondOptionCheckBox.CheckedChanged += new System.EventHandler(this.SecondOptionCheckBox_CheckedChanged);
            // 
            // QL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(groupBox);
            this.Name = KE.K(456189);
            this.Size = new System.Drawing.Size(666, 271);
            groupBox.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
