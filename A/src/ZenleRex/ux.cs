/*
 * Presents a tree of calculation codes read from a SQLite database so the user can pick one for a
 * tax form entry. The constructor captures the three values that identify that entry. On Load the
 * database is opened, codes whose short description matches the heavy vehicle pattern are nested
 * under their prefixes, and the entry's current code is preselected. Selecting a node loads its
 * notes through the same open connection, so m_taxDlg must stay open from Load until OK or Cancel.
 * OK stores a six-character code through the engine manager; both buttons close the connection and
 * hide the form.
 */
using System;
using System.Collections.Generic;
using A;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
    public class UX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection opened in UX_Load and reused by treeView_AfterSelect. It is null when opening
        /// or querying failed, which makes the notes lookup a no-op.
        /// </summary>
        private DK m_taxDlg;
        private string m_indexGroup;
        private string m_formNumber;
        private int m_subFormIndex;
        /// <summary>
        /// Language captured at construction; it chooses which tables the code and notes queries
        /// read.
        /// </summary>
        private TaxFormLanguage m_appDisplayMode;
        private System.ComponentModel.IContainer components;
        private GroupBox optionsGroupBox;
        private TreeView treeView;
        private GroupBox notesGroupBox;
        private RichTextBox notesTextBox;
        private L buttons;

        #region Constructor, Destructor, and Initialization
		public UX()
		{
            InitializeComponent();
            ShowInTaskbar = false;
		}

        /// <summary>
        /// The three values are passed unchanged, in this order, to the engine manager's GetString
        /// on Load and SetData on OK.
        /// </summary>
        public UX(string strForm, string strGroup, int iIndex)
        {
            InitializeComponent();
            ShowInTaskbar = false;

            m_appDisplayMode = TaxApplication.taxFormLanguage;
            m_indexGroup = strForm;
            m_formNumber = strGroup;
            m_subFormIndex = iIndex;

            buttons.B = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.optionsGroupBox = new GroupBox();
            this.treeView = new TreeView();
            this.notesGroupBox = new GroupBox();
            this.notesTextBox = new RichTextBox();
            this.buttons = new L();
            this.optionsGroupBox.SuspendLayout();
            this.notesGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // optionsGroupBox
            //
            this.optionsGroupBox.Controls.Add(this.treeView);
            this.optionsGroupBox.Location = new Point(13, 13);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Size = new Size(531, 253);
            this.optionsGroupBox.TabIndex = 0;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "Options";
            //
            // treeView
            //
            this.treeView.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.treeView.Location = new Point(7, 20);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(518, 227);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            //
            // notesGroupBox
            //
            this.notesGroupBox.Controls.Add(this.notesTextBox);
            this.notesGroupBox.Location = new Point(13, 283);
            this.notesGroupBox.Name = "notesGroupBox";
            this.notesGroupBox.Size = new Size(525, 126);
            this.notesGroupBox.TabIndex = 1;
            this.notesGroupBox.TabStop = false;
            this.notesGroupBox.Text = "Notes";
            //
            // notesTextBox
            //
            this.notesTextBox.BackColor = SystemColors.Window;
            this.notesTextBox.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.notesTextBox.Location = new Point(7, 20);
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ReadOnly = true;
            this.notesTextBox.Size = new Size(512, 96);
            this.notesTextBox.TabIndex = 0;
            this.notesTextBox.Text = "";
            //
            // buttons
            //
            this.buttons.BackColor = Color.DeepSkyBlue;
            this.buttons.BorderStyle = BorderStyle.FixedSingle;
            this.buttons.Dock = DockStyle.Bottom;
            this.buttons.Location = new Point(0, 414);
            this.buttons.Name = "buttons";
            this.buttons.Size = new Size(551, 46);
            this.buttons.TabIndex = 2;
            this.buttons.C += new EventHandler(this.OK_Click);
            this.buttons.S += new EventHandler(this.Cancel_Click);
            //
            // UX
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(551, 460);
            this.Controls.Add(this.buttons);
            this.Controls.Add(this.notesGroupBox);
            this.Controls.Add(this.optionsGroupBox);
            this.Name = "UX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select a calculation";
            this.Load += new EventHandler(this.UX_Load);
            this.optionsGroupBox.ResumeLayout(false);
            this.notesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region WinForm Events
        private void UX_Load(System.Object sender, System.EventArgs eventArgs)
        {
            // Pooling is enabled, so closing the connection may return it to the pool rather than
            // end it.
            string strDatabasePath = "Data Source=" + ApplicationStorage.InstallDir + @"\DATABASE\EngineDefault.db;Pooling=true";
 
            try
            {
                m_taxDlg = new DK(strDatabasePath);
                m_taxDlg.Open();

                CK SQLite = m_taxDlg.FZ();

                Dictionary<string, string> dict = new Dictionary<string, string>();

                SQLite.CommandText = "SELECT [calculations_index_code], [description] FROM ";
                SQLite.CommandText += (m_appDisplayMode != TaxFormLanguage.French ? "[rec_calculation_index" : "[rec_calculation_index_alt");
                SQLite.CommandText += "] WHERE [shortdescription] LIKE '%Heavy%Vehicle%' AND [shortdescription] NOT LIKE '%Schedule 1%'";

                TA reader = SQLite.VZ();

                while (reader.Read())
                {
                    // A duplicate code in the result set makes Add throw ArgumentException, which
                    // the SqliteException handler below does not catch.
                    dict.Add((string)reader[0], (string)reader[1]);
                }

                reader.Close();

                foreach (KeyValuePair<string, string> kvp in dict){

                    string key = kvp.Key.ToString().Trim();
                    string value = kvp.Value.ToString();

                    TreeNodeCollection nodes = treeView.Nodes;
                    
                    // Walks the code's proper prefixes from length 2 to length-1, descending into
                    // each existing node. For "3101", prefix "31" maps to node "13" and then "310"
                    // is tried. A prefix with no node is skipped, so a child read before its
                    // parent lands at a shallower level.
                    for (int iCount = 2; iCount < key.Length; iCount++) {

                        string sKey = GroupKey(key.Substring(0,iCount));

                        if (nodes.ContainsKey(sKey)){

                            nodes = nodes[sKey].Nodes;
                        }
                        
                    }
                    
                    TreeNode newNode = nodes.Add(key, key + " - " + value);
                }

                // Default group for selection process
                TreeNodeCollection nodesCollection = treeView.Nodes;
                TreeNode formNodeParent = null;

                string sTypeKey = TaxApplication.CurrentEngineManager.GetString(this.m_indexGroup,m_formNumber,m_subFormIndex);

                // Unlike the build loop, this includes the full code, so an exact match is
                // selected. Otherwise the deepest matching prefix is selected, or null if even the
                // two-digit group is absent.
                for (int iCount = 2; iCount <= sTypeKey.Length; iCount++) {

                    string sKey = GroupKey(sTypeKey.Substring(0,iCount));

                    if (nodesCollection.ContainsKey(sKey)){
                        formNodeParent = nodesCollection[sKey];
                        nodesCollection = formNodeParent.Nodes;
                    }
                }

                // A non-null selection raises AfterSelect, which loads that node's notes while the
                // connection is still open.
                treeView.SelectedNode = formNodeParent;

                // This tests TaxApplication.taxFormLanguage directly, not the copy held in m_appDisplayMode.
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French){
                    Arabic();
                }

            } catch (Mono.Data.Sqlite.SqliteException){

                // Leaves the tree as filled so far, and the null connection disables notes
                // lookups.
                if (m_taxDlg != null)
                    m_taxDlg.Close();

                m_taxDlg = null;
            }
        }

        /// <summary>
        /// The tree key of a code prefix. Only the two-digit level is remapped: groups 31-33 nest
        /// under "13", 44-45 under "15", and 48-49 under "16".
        /// </summary>
        private static string GroupKey(string sKey)
        {
            int iGroup = 0;
            // Prefixes that are not exactly two digits pass through unchanged, so deeper levels
            // keep their literal keys.
            if (sKey.Length == 2 && int.TryParse(sKey, out iGroup)) {
                if (iGroup >= 31 && iGroup < 34) {
                    return "13";
                } else if (iGroup >= 44 && iGroup < 46) {
                    return "15";
                } else if (iGroup >= 48 && iGroup < 50) {
                    return "16";
                }
            }
            return sKey;
        }

        private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Cleared first so a failed or absent lookup leaves no stale notes from the previous
            // node.
            notesTextBox.Clear();

            string calculationIndexCode = treeView.SelectedNode.Name;

            if (m_taxDlg != null) {

                CK SQLite = m_taxDlg.FZ();

                SQLite.CommandText = "SELECT [notes] FROM ";
                // The code is bound as a parameter rather than concatenated into the SQL text.
                SQLite.CommandText += (m_appDisplayMode == TaxFormLanguage.French ? "[rec_calculation_index]" : "[rec_calculation_index_notes]");
                SQLite.CommandText += " WHERE [calculations_index_code] = @code";

                System.Data.Common.DbParameter codeParameter = SQLite.CreateParameter();
                codeParameter.ParameterName = "@code";
                codeParameter.Value = calculationIndexCode;
                SQLite.Parameters.Add(codeParameter);

                TA reader = SQLite.VZ();

                while (reader.Read()) {
                    // Writing to SelectedText inserts at the caret, so several matching rows are
                    // appended one after another.
                    notesTextBox.SelectedText = Convert.ToString(reader[0]);
                }

                reader.Close();
            }
        }

        private void OK_Click(object sender, System.EventArgs e)
        {
            // Validation rule - The currently selected item in the treeview must contain 6 characters
            string selectedKey = treeView.SelectedNode != null ? treeView.SelectedNode.Name.Trim() : string.Empty;
            // Group nodes have shorter keys, so this stops a group heading from being saved. The
            // dialog stays open for another choice.
            if (selectedKey.Length != 6)
            {
                DialogResult dlgResult = MessageBox.Show(this, BZM.L(MSGID.DropDownSelectionWarning), Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TaxApplication.CurrentEngineManager.SetData(m_indexGroup, m_formNumber, m_subFormIndex, selectedKey);

            if (m_taxDlg != null)
            {
                m_taxDlg.Close();
            }
            
            // Hidden, not closed, so the caller can still reach the form after the choice.
            this.Hide();
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            if (m_taxDlg != null)
            {
                m_taxDlg.Close();
            }

            // Unlike OK, nothing is written back to the engine manager.
            this.Hide();
        }
        #endregion

        /// <summary>
        /// Called only when the application language is French. It overwrites both group box
        /// captions and the window title with fixed strings.
        /// </summary>
        private void Arabic()
        {
            this.optionsGroupBox.Text = "قائمة الخيارات";
            this.notesGroupBox.Text = "ملاحظات";
            this.Text = "تكملة الملاحظات";
        }
    }
}
