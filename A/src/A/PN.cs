/*
 * Builds and drives an explorer panel with two tree views, a preview area and owner-drawn
 * selection highlighting. The lower tree (formsTreeView) lists form names; selecting one raises
 * OnFormSelected with the node's Tag. The upper tree (samplesAddedTreeView) lists returns under a
 * single root node. Each return is a leaf whose Tag is a FormNode pairing a sin with a
 * TaxProcessor, and a "folder" node groups exactly two such leaves. Callers add, group, update,
 * look up and delete returns by sin through the public methods and the ITaxExplorer mapping.
 * Selecting a leaf raises OnProcessorSelected and reloads the preview; the m_runNow and
 * ignoreSelect flags stop programmatic tree changes from raising these events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace A
{
    /// <summary>
    /// Implements ITaxExplorer through explicit members that forward to the public methods further
    /// down, so both entry points change the same trees.
    /// </summary>
    public class PN : System.Windows.Forms.UserControl, ITaxExplorer
    {
        #region Local Variabales

        /// <summary>
        /// Last leaf that raised OnProcessorSelected; a selection that lands on it again raises
        /// nothing, so reselecting it, or re-entering the handler, does not notify twice.
        /// </summary>
        private TreeNode selectNode;
        /// <summary>
        /// True only while resetTreeSelectedForm sets formsTreeView.SelectedNode, so
        /// formsTreeView_AfterSelect does not report that selection as a user choice.
        /// </summary>
        private bool ignoreSelect;

        /// <summary>
        /// Receives the sin stored in the selected leaf's FormNode (Returning) and its processor.
        /// </summary>
        public delegate void ProcessorSelectedDelegate(object sender, int returnSin, TaxProcessor processor);
        /// <summary>
        /// Receives the Tag text of the selected node in formsTreeView, for example "1040".
        /// </summary>
        public delegate void FormSelectedDelegate(object sender, string form);

        /// <summary>
        /// Raised only when a FormNode leaf other than selectNode becomes selected and m_runNow is
        /// false.
        /// </summary>
        public event ProcessorSelectedDelegate OnProcessorSelected;
        public event FormSelectedDelegate OnFormSelected;

        /// <summary>
        /// Its single designer root ("Preview") is Nodes[0], and every lookup below indexes from
        /// it, so that root must never be removed.
        /// </summary>
        public System.Windows.Forms.TreeView samplesAddedTreeView;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ImageList treeIcons;
        private System.Windows.Forms.Label formsLabel;
        /// <summary>
        /// Layout fixed by InitializeComponent and the constructor: Nodes[0] is "Filer"; its
        /// children 0 and 1 get their forms from PopulateWithNewNodes, and child 2 gets the fixed
        /// lists from the constructor.
        /// </summary>
        public System.Windows.Forms.TreeView formsTreeView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel scrollPanel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set around node removals and moves so that samplesAddedTreeView_AfterSelect, raised by
        /// the selection those changes cause, returns at once.
        /// </summary>
        private bool m_runNow;

        // Highlighting Color
        private SolidBrush highlightBrush =
            new SolidBrush(Color.LightSkyBlue);

        #endregion

        #region Constructor

        /// <summary>
        /// tp is used only here; later preview rebuilds go through TaxPage instead.
        /// </summary>
        public PN(TaxEngineManager tp)
        {
            // Must run first, because every following line indexes into the nodes and panels it
            // creates.
            InitializeComponent();

            // Initialize variables
            selectNode = null;
            m_runNow = false;
            // The panels and labels are made transparent so that the gradient painted by PN_Paint
            // shows through them.
            panel2.BackColor = Color.Transparent;
            scrollPanel.BackColor = Color.Transparent;
            groupBox1.BackColor = Color.Transparent;
            this.groupBox3.BackColor = Color.Transparent;
            this.previewPanel.BackColor = Color.Transparent;
            this.formsLabel.BackColor = Color.Transparent;

            // Used only to read the screen DPI: the page size is 8.5 x 11 inches in pixels, so at
            // 96 DPI width is 816 and height is 1056.
            Graphics g = this.CreateGraphics();
            int width = (int)(8.5 * g.DpiX);
            int height = (int)(11.0 * g.DpiY);

            // ApplicationStorage.InstallDir is concatenated directly, so it must already end with
            // a separator.
            string installDir = ApplicationStorage.InstallDir + "Templates\\";

            // The preview is one third of the page wide and the page height divided by 1.8 tall;
            // at 96 DPI that is 272 x 586 (586.67 truncated).
            LSX preview;
            // The "2007" symbol selects its own template and a panel 30 pixels taller; every other
            // symbol uses preview.xml.
            if (tp.ProvSymbol.Equals("2007"))
            {
                preview = new LSX(tp, -1, width / 3, (int)(height / 1.8), 0.0f,
                        installDir + "preview2007.xml", false);
                previewPanel.Size = new Size(previewPanel.Size.Width, previewPanel.Size.Height + 30);
                // LoadPreview compares this Tag with the template it needs and skips the rebuild
                // when they match, so the Tag must always name the template currently shown.
                previewPanel.Tag = "2007_FORM";
            }
            else
            {
                preview = new LSX(tp, -1, width / 3, (int)(height / 1.8), 0.0f,
                        installDir + "preview.xml", false);
                previewPanel.Tag = "2008_FORM";
            }

            this.previewPanel.Controls.Add(preview);
            // LZ is called only after the preview has been added to the panel; LoadPreview keeps
            // the same order.
            preview.LZ();

            // Update form nodes
            TreeNode replaceElectronically =
                formsTreeView.Nodes[0].Nodes[2].Nodes[0];
            // Detaches the first child of Filer's third node, so that the filer forms below are
            // inserted ahead of it and it can be appended again as the last child.
            replaceElectronically.Remove();
            // 17 entries; each becomes a node whose Tag equals its text, which is what
            // formsTreeView_AfterSelect reports and what resetTreeSelectedForm matches.
            string[] filerForm = {
                                     "1040",
                                     "W-2",
                                     "1099",
                                     "1099 MISC",
                                     "1098",
                                     "1098-C",
                                     "1098T",
                                     "4419",
									 "1042-S",
                                     "2126-card",
                                     "1042-S 2015",
                                     "8453",
                                     "8453p",
                                     "PS8879",
                                     "1099-R",
                                     "5498",
                                     "8879NEC" };

            // Image 22 is used for these fixed form nodes, and HighContrast switches their text to
            // RoyalBlue.
            foreach (string org in filerForm)
            {
                TreeNode form = new TreeNode(org);
                form.Tag = org;
                form.ImageIndex = 22;
                form.SelectedImageIndex = 22;
                form.ForeColor = SystemInformation.HighContrast ? Color.RoyalBlue : Color.Black;
                formsTreeView.Nodes[0].Nodes[2].Nodes.Add(form);
            }

            // Re-appended after the 17 filer forms, so it is now the last child of Filer's third
            // node; resetTreeSelectedForm relies on that position to search its children.
            formsTreeView.Nodes[0].Nodes[2].Nodes.Add(replaceElectronically);

            // 18 entries, added under the re-appended node rather than directly under Filer's
            // third node.
            string[] employerForm = {
                                     "W-3",
                                     "1096",
                                     "1094-B",
                                     "1095-B",
                                     "1094-C",
                                     "1095-C",
                                     "1097-BTC",
                                     "5498-ESA",
                                     "5498-QA",
                                     "5498-SA",
                                     "1099-SA",
                                     "1099-QA",
                                     "1099-A",
                                     "1099-C",
                                     "5498-LS",
                                     "1099-LS",
                                     "1099-OID",
                                     "1099-G"
                                    };

            // Only the first entry ("W-3") is added unless the symbol is "2007", in which case all
            // 18 are added.
            int total = 1;

            if (tp.ProvSymbol.Equals("2007"))
            {
                total = employerForm.Length;
            }

            for (int i = 0; i < total; i++)
            {
                TreeNode form = new TreeNode(employerForm[i]);
                form.Tag = employerForm[i];
                form.ImageIndex = 22;
                form.SelectedImageIndex = 22;
                form.ForeColor = SystemInformation.HighContrast ? Color.RoyalBlue : Color.Black;
                // These nodes follow the child the node already had from InitializeComponent.
                int temp = replaceElectronically.Nodes.Add(form);
            }

            replaceElectronically.Collapse();

            // Keeps the selected form highlighted when the tree loses focus; the owner-drawn
            // handler paints that highlight with highlightBrush.
            formsTreeView.HideSelection = false;
            // OwnerDrawText leaves icons and lines to the control and sends only the text area to
            // TreeViewDrawNode.
            formsTreeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            formsTreeView.DrawNode += TreeViewDrawNode;
        }

        #endregion Constructor

        #region TaxEngineManager Interface

        // Returns the current tax page
        private TaxEngineManager TaxPage
        {
            // This reads TaxApplication.PK on every access rather than the tp passed to the constructor.
            get { return TaxApplication.CurrentEngineManager; }
        }

        #endregion TaxEngineManager Interface

        #region Form Drawing Code

        // You need to override the DrawNode event to draw the highlight color for the tree selection
        private void TreeViewDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Use the same high lighting color that we use everywhere
            if (e.Node.IsSelected)
                e.Graphics.FillRectangle(highlightBrush, e.Bounds);
            else
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);

            // We have to draw the text of the node ourselves
            TextRenderer.DrawText(
                e.Graphics, e.Node.Text, e.Node.TreeView.Font,
                e.Node.Bounds, e.Node.ForeColor);
        }

        #endregion Form Drawing Code

        #region Visual Studio Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the trees, panels and preview are child controls
            // and are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            TreeNode treeNode1 = new TreeNode("Preview");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PN));
            TreeNode replaceInformation = new TreeNode("Replace Information", 5, 5);
            TreeNode originalInformation = new TreeNode("Original Information", 10, 10);
            TreeNode w2Information = new TreeNode("Original Information", 18, 18);
            TreeNode replaceElectronically = new TreeNode("Replace Electronically", 18, 18, new TreeNode[] { w2Information });
            TreeNode filerInformation = new TreeNode("Filer", 0, 1, new TreeNode[] { replaceInformation, originalInformation, replaceElectronically });
            this.samplesAddedTreeView = new System.Windows.Forms.TreeView();
            this.treeIcons = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.formsLabel = new System.Windows.Forms.Label();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.formsTreeView = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // samplesAddedTreeView
            // 
            this.samplesAddedTreeView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.samplesAddedTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.samplesAddedTreeView.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.samplesAddedTreeView.ImageIndex = 0;
            this.samplesAddedTreeView.ImageList = this.treeIcons;
            this.samplesAddedTreeView.ItemHeight = 20;
            this.samplesAddedTreeView.Location = new System.Drawing.Point(0, 12);
            this.samplesAddedTreeView.Name = "samplesAddedTreeView";
            treeNode1.Name = "";
            treeNode1.Text = "Preview";
            this.samplesAddedTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.samplesAddedTreeView.SelectedImageIndex = 0;
            this.samplesAddedTreeView.Size = new System.Drawing.Size(230, 118);
            this.samplesAddedTreeView.TabIndex = 2;
            this.samplesAddedTreeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.samplesAddedTreeView_AfterCollapse);
            this.samplesAddedTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.samplesAddedTreeView_AfterExpand);
            this.samplesAddedTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.samplesAddedTreeView_AfterSelect);
            // 
            // treeIcons
            // 
            this.treeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeIcons.ImageStream")));
            this.treeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.treeIcons.Images.SetKeyName(0, "");
            this.treeIcons.Images.SetKeyName(1, "");
            this.treeIcons.Images.SetKeyName(2, "");
            this.treeIcons.Images.SetKeyName(3, "");
            this.treeIcons.Images.SetKeyName(4, "");
            this.treeIcons.Images.SetKeyName(5, "");
            this.treeIcons.Images.SetKeyName(6, "");
            this.treeIcons.Images.SetKeyName(7, "");
            this.treeIcons.Images.SetKeyName(8, "");
            this.treeIcons.Images.SetKeyName(9, "");
            this.treeIcons.Images.SetKeyName(10, "");
            this.treeIcons.Images.SetKeyName(11, "");
            this.treeIcons.Images.SetKeyName(12, "");
            this.treeIcons.Images.SetKeyName(13, "");
            this.treeIcons.Images.SetKeyName(14, "");
            this.treeIcons.Images.SetKeyName(15, "");
            this.treeIcons.Images.SetKeyName(16, "");
            this.treeIcons.Images.SetKeyName(17, "");
            this.treeIcons.Images.SetKeyName(18, "");
            this.treeIcons.Images.SetKeyName(19, "");
            this.treeIcons.Images.SetKeyName(20, "folder.jpg");
            this.treeIcons.Images.SetKeyName(21, "");
            this.treeIcons.Images.SetKeyName(22, "");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 28);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filer";
            // 
            // formsLabel
            // 
            this.formsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formsLabel.ForeColor = System.Drawing.Color.Black;
            this.formsLabel.Location = new System.Drawing.Point(6, 11);
            this.formsLabel.Name = "formsLabel";
            this.formsLabel.Size = new System.Drawing.Size(260, 16);
            this.formsLabel.TabIndex = 0;
            this.formsLabel.Text = "Form 1040";
            // 
            // previewPanel
            // 
            this.previewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.previewPanel.BackColor = System.Drawing.SystemColors.Window;
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPanel.Location = new System.Drawing.Point(0, 493);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(265, 236);
            this.previewPanel.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.formsLabel);
            this.groupBox3.Location = new System.Drawing.Point(0, 458);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(265, 28);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // formsTreeView
            // 
            this.formsTreeView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.formsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.formsTreeView.ImageIndex = 0;
            this.formsTreeView.ImageList = this.treeIcons;
            this.formsTreeView.Location = new System.Drawing.Point(0, 162);
            this.formsTreeView.Name = "formsTreeView";
            replaceInformation.ImageIndex = 5;
            replaceInformation.Name = "";
            replaceInformation.SelectedImageIndex = 5;
            replaceInformation.Text = "Replace Information";
            originalInformation.ImageIndex = 10;
            originalInformation.Name = "";
            originalInformation.SelectedImageIndex = 10;
            originalInformation.Text = "Original Information";
            w2Information.ImageIndex = 18;
            w2Information.Name = "";
            w2Information.SelectedImageIndex = 18;
            w2Information.Text = "Original Information";
            replaceElectronically.ImageIndex = 18;
            replaceElectronically.Name = "";
            replaceElectronically.SelectedImageIndex = 18;
            replaceElectronically.Text = "Replace Electronically";
            filerInformation.ImageIndex = 0;
            filerInformation.Name = "";
            filerInformation.SelectedImageIndex = 1;
            filerInformation.Text = "Filer";
            this.formsTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            filerInformation});
            this.formsTreeView.SelectedImageIndex = 0;
            this.formsTreeView.Size = new System.Drawing.Size(230, 296);
            this.formsTreeView.TabIndex = 6;
            this.formsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.formsTreeView_AfterSelect);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.formsTreeView);
            this.panel2.Controls.Add(this.samplesAddedTreeView);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.previewPanel);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(6, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(267, 792);
            this.panel2.TabIndex = 7;
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Controls.Add(this.panel2);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Name = "BN";
            this.scrollPanel.Size = new System.Drawing.Size(268, 844);
            this.scrollPanel.TabIndex = 8;
            // 
            // PN
            // 
            this.Controls.Add(this.scrollPanel);
            this.Name = "PN";
            this.Size = new System.Drawing.Size(268, 844);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PN_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion Visual Studio Code

        #region Events

        #endregion Events

        #region TreeNode Events

        /// <summary>
        /// Tag object of each return leaf in samplesAddedTreeView; folder nodes carry the string
        /// "folder" instead, which the lookups below use to tell the two apart.
        /// </summary>
        private class FormNode
        {
            /// <summary>
            /// Replaced by UpdateProcessor and UpdateProcessorForSin; handed to OnProcessorSelected
            /// and ResetPreview on selection.
            /// </summary>
            public TaxProcessor Processor;
            /// <summary>
            /// The sin used as the lookup key by every search in this class; UpdateSin and
            /// UpdateProcessor may rewrite it in place.
            /// </summary>
            public int Returning;

            public FormNode()
            {
            }
        }

        // Handle node collapsing
        private void samplesAddedTreeView_AfterCollapse(
                    object sender, TreeViewEventArgs e)
        {

        }

        // Handle node expanding
        private void samplesAddedTreeView_AfterExpand(
            object sender, TreeViewEventArgs e)
        {

        }

        #endregion TreeNode Events


        #region TaxEngineManager Interface

        // Adds a new top level Form node
        public void AddForm(string text, int returning, TaxProcessor processor)
        {
            // Wraps the sin and processor so the leaf can be found again later by sin.
            PN.FormNode vn = new PN.FormNode();
            vn.Returning = returning;
            vn.Processor = processor;

            // Image 3 when unselected and 4 when selected, the pair used for every return leaf.
            TreeNode record = new TreeNode(text, 3, 4);
            record.Tag = vn;
            // New returns always go to the end of the root's children, which is what SelectTreeSin
            // takes as the latest one.
            int temp = samplesAddedTreeView.Nodes[0].Nodes.Add(record);

            // Expand tree view
            samplesAddedTreeView.ExpandAll();
            // Selecting the new leaf raises samplesAddedTreeView_AfterSelect, which fires
            // OnProcessorSelected and loads the preview unless m_runNow is set.
            samplesAddedTreeView.Nodes[0].Expand();

            // Select Newly Added Form
            samplesAddedTreeView.SelectedNode = record;
        }

        // Groups the top level node of the given sin with the selected node
        public void CreateForm(string text, int sin)
        {
            // The loop has no break, so when several leaves share the sin the last one wins;
            // folders are skipped because they have children.
            TreeNode found = null;
            foreach (TreeNode node in samplesAddedTreeView.Nodes[0].Nodes)
            {
                if (node.Nodes.Count <= 0)
                {
                    PN.FormNode vn = node.Tag as PN.FormNode;
                    if ((vn != null) && (vn.Returning == sin))
                    {
                        found = node;
                    }
                }
            }

            // If no leaf matches, the tree is left unchanged and nothing is selected.
            if (found != null)
            {
                samplesAddedTreeView.Nodes[0].Nodes.Remove(found);
                // The found leaf is detached first so that the private overload can add it as the
                // second child of the new folder.
                CreateForm(text, found);
            }
        }

        // Convert a given top level node into a parent node
        public void CreateForm(string text, string group, int sin, TaxProcessor processor)
        {
            // Unlike the overload above, this builds a fresh leaf for the given sin and processor
            // and groups it with the current selection.
            PN.FormNode vn = new PN.FormNode();
            vn.Returning = sin;
            vn.Processor = processor;

            TreeNode newNode = new TreeNode(group, 3, 4);
            newNode.Tag = vn;
            CreateForm(text, newNode);
        }

        // Convert a given top level node into a parent node
        private void CreateForm(string text, TreeNode secondSamplesNode)
        {
            // The current selection becomes the first child; nothing checks for null, so a node
            // must already be selected before any grouping call.
            TreeNode textNode = samplesAddedTreeView.SelectedNode;
            // Remove current node
            samplesAddedTreeView.Nodes[0].Nodes.Remove(textNode);

            // Add the new group node
            TreeNode firstNode = new TreeNode(text, 20, 20);
            // This exact string marks a folder for DeleteLastForm and both DeleteSin overloads.
            firstNode.Tag = "folder";
            // The folder takes the selected node's place as a top-level child but is appended at
            // the end, so the order of top-level returns changes.
            int temp = samplesAddedTreeView.Nodes[0].Nodes.Add(firstNode);

            // Add the old node as a child
            temp = firstNode.Nodes.Add(textNode);

            // Add the new child to be added
            firstNode.Nodes.Add(secondSamplesNode);

            // ExpandAll expands everything in the tree, the folder included.
            firstNode.Expand();

            // Expand tree view
            samplesAddedTreeView.ExpandAll();
            samplesAddedTreeView.Nodes[0].Expand();

            // Select Newly Added Form
            bool focused = samplesAddedTreeView.Focus();
            // Selecting the second child raises AfterSelect, so the newly grouped return is the
            // one announced through OnProcessorSelected.
            samplesAddedTreeView.SelectedNode = secondSamplesNode;
        }

        // Updates the processor of the selected node
        public void UpdateProcessor(int sin, TaxProcessor processor)
        {
            // Acts only when the selection is a leaf; when a folder or the root is selected, the
            // as-cast yields null and nothing changes.
            PN.FormNode vn = samplesAddedTreeView.SelectedNode.Tag as PN.FormNode;
            if (vn != null)
            {
                vn.Returning = sin;
                vn.Processor = processor;

                // Update the preview
                this.ResetPreview(processor);
            }
        }

        // Updates the processor based upon sin
        public void UpdateProcessorForSin(int sin, TaxProcessor processor)
        {
            // Search order is the children of each top-level node, then that node itself; the
            // first match ends the search, so a duplicate sin further down keeps its processor.
            PN.FormNode vn;

            foreach (TreeNode parent in samplesAddedTreeView.Nodes[0].Nodes)
            {
                // Folders hold the "folder" string rather than a FormNode, so only their children
                // can match; for a plain leaf only its own Tag is checked.
                if (parent.Nodes.Count > 0)
                {
                    foreach (TreeNode subForm in parent.Nodes)
                    {
                        vn = subForm.Tag as PN.FormNode;
                        if (vn != null)
                        {
                            if (vn.Returning == sin)
                            {
                                vn.Processor = processor;
                                return;
                            }
                        }
                    }
                }
                // For a folder this as-cast yields null, so the check fails and the search moves
                // to the next top-level node.
                vn = parent.Tag as PN.FormNode;
                if ((vn != null) && (vn.Returning == sin))
                {
                    vn.Processor = processor; return;
                }
            }
        }

        // Updates the sin of the processor
        public void UpdateSin(int form, int newSin)
        {
            // Same search order as UpdateProcessorForSin; only the first leaf whose sin equals
            // form gets newSin.
            PN.FormNode vn;

            foreach (TreeNode parent in samplesAddedTreeView.Nodes[0].Nodes)
            {
                if (parent.Nodes.Count > 0)
                {
                    foreach (TreeNode subForm in parent.Nodes)
                    {
                        vn = subForm.Tag as PN.FormNode;
                        if ((vn != null) && (vn.Returning == form))
                        {
                            vn.Returning = newSin; return;
                        }
                    }
                }
                vn = parent.Tag as PN.FormNode;
                if ((vn != null) && (vn.Returning == form))
                {
                    vn.Returning = newSin; return;
                }
            }
        }

        // Gets the processor of the sin
        public TaxProcessor GetProcessor(int form)
        {
            // Example: with a top-level leaf of sin 3 and a folder holding sins 5 and 7,
            // GetProcessor(7) checks 3, then 5 and 7 inside the folder, and returns the processor
            // of 7.
            PN.FormNode vn;

            foreach (TreeNode parent in samplesAddedTreeView.Nodes[0].Nodes)
            {
                if (parent.Nodes.Count > 0)
                {
                    foreach (TreeNode subForm in parent.Nodes)
                    {
                        vn = subForm.Tag as PN.FormNode;
                        // vn?.Returning is null for a node without a FormNode, and a null compared
                        // with an int is false, so such nodes are skipped.
                        if (vn?.Returning == form) return vn.Processor;
                    }
                }
                vn = parent.Tag as PN.FormNode;
                if (vn?.Returning == form) return vn.Processor;
            }
            // Returned when no leaf carries the sin, so callers must handle null.
            return null;
        }

        // Moves the forms of the selected folder back to the top level
        public void DeleteLastForm()
        {
            // Suppresses the AfterSelect events raised while the folder is taken apart.
            m_runNow = true;

            TreeNode previousNode = samplesAddedTreeView.SelectedNode;
            // Works from the selected leaf's parent; the selection must be a leaf inside a folder,
            // because a top-level selection has the root as parent and then nothing changes.
            TreeNode selectedForm = samplesAddedTreeView.SelectedNode.Parent;

            // If parent selected, then expand out one grand child
            string test = "folder";
            if (selectedForm.Tag is string)
            {
                if (((string)selectedForm.Tag).Equals(test))
                {
                    // The folder leaves the root first, and its children are then moved up to the
                    // top level.
                    selectedForm.Remove();
                    int temp = samplesAddedTreeView.Nodes[0].Nodes.Add(selectedForm.Nodes[0]);
                    samplesAddedTreeView.Nodes[0].Nodes.Add(selectedForm.Nodes[1]);
                    // Restores the leaf selected before the move while m_runNow is still true, so
                    // no selection event is raised.
                    samplesAddedTreeView.SelectedNode = previousNode;
                }
            }

            m_runNow = false;
        }

        // Check to see if returning sin is already part of the form
        public bool SinAdded(int sin)
        {
            // Returns true as soon as any top-level leaf, or either child of a two-child folder,
            // has this sin; AddReturn callers can use it to avoid adding a sin twice.
            foreach (TreeNode parentNode in
                            samplesAddedTreeView.Nodes[0].Nodes)
            {
                // Found top level node with a file
                PN.FormNode vn = parentNode.Tag as PN.FormNode;
                if ((vn != null) && (vn.Returning == sin))
                {
                    // Found it.  Do not add it again.
                    return true;
                }
                if (parentNode.Nodes != null)
                {
                    // Only nodes with exactly two children are searched, the shape the private
                    // CreateForm gives every folder.
                    if (parentNode.Nodes.Count == 2)
                    {
                        vn = parentNode.Nodes[0].Tag as PN.FormNode;
                        if (vn != null)
                        {
                            if (vn.Returning == sin)
                            {
                                // Found it.  Do not add it again.
                                return true;
                            }
                        }
                        vn = parentNode.Nodes[1].Tag as PN.FormNode;
                        if (vn != null)
                        {
                            if (vn.Returning == sin)
                            {
                                // Found it.  Do not add it again.
                                return true;
                            }
                        }
                    }
                }
            }

            // Not found
            return false;
        }

        // Updates the processors returning sin
        public void UpdateProcessor(int sin)
        {
            // Changes only the key of the selected leaf; the processor and preview stay as they
            // are.
            PN.FormNode vn = samplesAddedTreeView.SelectedNode.Tag as PN.FormNode;
            if (vn != null)
            {
                vn.Returning = sin;
            }
        }

        // Select only top level tree sin
        public void SelectTreeSin(int sin)
        {
            // With no top-level nodes nothing is selected and no preview update happens.
            if (samplesAddedTreeView.Nodes[0].Nodes.Count > 0)
            {
                // Selects the last top-level node, which is the newest because AddForm and
                // CreateForm append at the end.
                samplesAddedTreeView.SelectedNode =
                    samplesAddedTreeView.Nodes[0].Nodes
                    [samplesAddedTreeView.Nodes[0].Nodes.Count - 1];

                // A folder is replaced by its first child, because only leaves carry a FormNode.
                if (samplesAddedTreeView.SelectedNode.Nodes.Count > 0)
                {
                    samplesAddedTreeView.SelectedNode =
                        samplesAddedTreeView.SelectedNode.Nodes[0];

                }

                // Update the Preview
                this.samplesAddedTreeView_AfterSelect(null, null);
            }
        }

        // Return total sins being used
        // PN is the explorer of 005's ITaxExplorer under its own names.
        bool ITaxExplorer.SinExists(int sin) => SinAdded(sin);
        /// <summary>
        /// Forwards to AddForm.
        /// </summary>
        void ITaxExplorer.AddReturn(string name, int sin, TaxProcessor processor) => AddForm(name, sin, processor);
        /// <summary>
        /// Forwards to the public four-argument CreateForm, which groups the new return with the
        /// current selection.
        /// </summary>
        void ITaxExplorer.LinkReturn(string retname, string name, int sin, TaxProcessor processor) => CreateForm(retname, name, sin, processor);
        /// <summary>
        /// ReturnsCount counts top-level nodes, so a folder of two returns counts as one.
        /// </summary>
        int ITaxExplorer.ReturnsCount => TotalSinNodes;
        /// <summary>
        /// The index is passed as the sin argument of SelectTreeSin.
        /// </summary>
        void ITaxExplorer.Select(int index) => SelectTreeSin(index);

        public int TotalSinNodes
        {
            // Example: two separate returns plus one folder give 3.
            get { return samplesAddedTreeView.Nodes[0].Nodes.Count; }
        }

        // Removes the currently selected sin
        public void DeleteSin()
        {
            // Nothing happens with no selection or with the root selected, so the root cannot be
            // deleted here.
            if (samplesAddedTreeView.SelectedNode == null) return;
            if (samplesAddedTreeView.SelectedNode.Parent == null) return;

            m_runNow = true;

            // When the selection sits inside a folder, the whole folder with both its returns is
            // removed, not just the selected leaf.
            TreeNode selectedForm = samplesAddedTreeView.SelectedNode.Parent;

            // If parent selected, then expand out one grand child
            string test = "folder";
            if (selectedForm.Tag is string)
            {
                if (((string)selectedForm.Tag).Equals(test))
                {
                    // Both exits clear m_runNow, so later selections raise events again.
                    selectedForm.Remove();
                    m_runNow = false;
                    return;
                }
            }

            // Remove the selected sin
            samplesAddedTreeView.SelectedNode.Remove();
            m_runNow = false;
        }

        // Removes the currently selected sin
        public void DeleteSin(int sin)
        {
            // Find the currently selected node
            TreeNode selected = null;
            // Only top-level leaves are searched, so a sin held inside a folder is not found and
            // nothing is removed.
            foreach (TreeNode fileNode in
                                samplesAddedTreeView.Nodes[0].Nodes)
            {
                // Found top level node with a file
                PN.FormNode vn = fileNode.Tag as PN.FormNode;
                if (vn != null)
                {
                    if (vn.Returning == sin)
                    {
                        selected = fileNode; break;
                    }
                }
            }

            // Selected none, so return
            if (selected != null)
            {
                m_runNow = true;

                // For a top-level leaf the parent is the root, which carries no "folder" Tag, so
                // the leaf itself is removed below.
                TreeNode selectedForm = selected.Parent;

                // If parent selected, then expand out one grand child
                string test = "folder";
                if (selectedForm.Tag is string)
                {
                    if (((string)selectedForm.Tag).Equals(test))
                    {
                        selectedForm.Remove();
                        m_runNow = false;
                        return;
                    }
                }

                // Remove the selected sin
                selected.Remove();
                m_runNow = false;
            }
        }

        // Updates tree to contain either Filer or Employer nodes
        public void PopulateWithNewNodes(TZ TI, TZ MI)
        {
            // Both branches set the same fixed labels except the form label, control text, Filer's
            // third child and the root of the returns tree.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.formsLabel.Text = "Show forms supported for e-Filing";
                label1.Text = "Filer";
                this.Text = "eFilers";
                formsTreeView.Nodes[0].Text = "Filer";
                formsTreeView.Nodes[0].Nodes[0].Text = "Replace Filer Information";
                formsTreeView.Nodes[0].Nodes[1].Text = "Original Filer Information";
                formsTreeView.Nodes[0].Nodes[2].Text = "Filer Forms";
                samplesAddedTreeView.Nodes[0].Text = "Document List";
            }
            else
            {
                this.formsLabel.Text = "Form 1040";
                label1.Text = "Filer";
                this.Text = "Forms";
                formsTreeView.Nodes[0].Text = "Filer";
                formsTreeView.Nodes[0].Nodes[0].Text = "Replace Filer Information";
                formsTreeView.Nodes[0].Nodes[1].Text = "Original Filer Information";
                formsTreeView.Nodes[0].Nodes[2].Text = "Replace Electronically";
                samplesAddedTreeView.Nodes[0].Text = "Preview";
            }

            // Clears only the first two children of Filer, so repeated calls replace those lists;
            // the constructor's lists under the third child are kept.
            if (formsTreeView.Nodes[0].Nodes[0].Nodes != null)
            {
                formsTreeView.Nodes[0].Nodes[0].Nodes.Clear();
            }
            if (formsTreeView.Nodes[0].Nodes[1].Nodes != null)
            {
                formsTreeView.Nodes[0].Nodes[1].Nodes.Clear();
            }

            // Add employee forms list
            for (int i = 0; i < TI.Items.Length; i++)
            {
                // Each TI item is guarded separately: a null item is skipped, and an exception
                // from one item is swallowed so the remaining items are still added.
                try
                {
                    if (TI.Items[i] != null)
                    {
                        if (TI.Items[i].IsActive == true)
                        {
                            // PrimaryPath is shown as text while Name becomes the Tag, so the Name
                            // is what OnFormSelected reports and what resetTreeSelectedForm
                            // matches.
                            TreeNode record = new TreeNode(TI.Items[i].PrimaryPath);
                            record.Tag = TI.Items[i].Name;
                            // Image 21 marks forms from these lists, unlike image 22 for the fixed
                            // forms.
                            record.ImageIndex = 21;
                            record.SelectedImageIndex = 21;
                            record.ForeColor = SystemInformation.HighContrast ? Color.RoyalBlue : Color.Black;
                            int temp = formsTreeView.Nodes[0].Nodes[0].Nodes.Add(record);
                        }
                    }
                }
                catch (Exception) { }
            }

            // Add employer forms list
            for (int i = 0; i < MI.Items.Length; i++)
            {
                // The MI loop has no guard, so a null item here throws to the caller and stops
                // filling the list.
                if (MI.Items[i].IsActive == true)
                {
                    TreeNode record = new TreeNode(MI.Items[i].PrimaryPath);
                    record.Tag = MI.Items[i].Name;
                    record.ImageIndex = 21;
                    record.SelectedImageIndex = 21;
                    record.ForeColor = SystemInformation.HighContrast ? Color.RoyalBlue : Color.Black;
                    int temp = formsTreeView.Nodes[0].Nodes[1].Nodes.Add(record);
                }
            }

            // Expand tree view
            formsTreeView.ExpandAll();
        }

        /// <summary>
        /// Called on every leaf selection and from UpdateProcessor; it sets the icon of Filer's
        /// second child and then the preview template.
        /// </summary>
        private void ResetPreview(TaxProcessor processor)
        {
            int image = 5;

            // processor must be a TaxFormProcessor, or the cast throws. Any ProvSymbol not listed keeps image 5.
            string r = ((TaxFormProcessor)processor).ProvSymbol;
            // Example: ProvSymbol "1120" sets image 14; LoadPreview("1120") then wants preview.xml
            // and returns at once if the panel Tag is already "2008_FORM".
            switch (r)
            {
                case "990":
                    image = 6; break;
                case "8879-C":
                    image = 7; break;
                case "1023":
                    image = 8; break;
                case "8038":
                    image = 9; break;
                case "8871":
                    image = 10; break;
                case "990-PF":
                    image = 11; break;
                case "2290":
                    image = 12; break;
                case "8872":
                    image = 13; break;
                case "1120":
                    image = 14; break;
                case "1041":
                    image = 17; break;
                case "5500":
                    image = 15; break;
                case "1120S":
                    image = 16; break;
                case "2007":
                    image = 19; break;
            }

            // Only this one node's icon changes; its selected-image index stays as set in
            // InitializeComponent.
            formsTreeView.Nodes[0].Nodes[1].ImageIndex = image;

            this.LoadPreview(((TaxFormProcessor)processor).ProvSymbol);
        }

        /// <summary>
        /// Rebuilds the preview only when the wanted template differs from the one named in
        /// previewPanel.Tag.
        /// </summary>
        private void LoadPreview(string xmlFile)
        {
            // Load xml template
            string installDir = ApplicationStorage.InstallDir + "Templates\\";

            // "2007" needs "2007_FORM"; any other symbol needs "2008_FORM".
            if (xmlFile.Equals("2007"))
            {
                if (this.previewPanel.Tag.Equals("2007_FORM"))
                {
                    return;
                }
            }
            else
            {
                if (this.previewPanel.Tag.Equals("2008_FORM"))
                {
                    return;
                }
            }

            // Render selected form
            if (this.previewPanel.Controls.Count > 0)
            {
                // Only the first child is disposed, as an LSX if it is one; Clear then detaches
                // every control without disposing them.
                LSX oldPreview = this.previewPanel.Controls[0] as LSX;
                oldPreview?.Dispose();
            }
            this.previewPanel.Controls.Clear();

            // Same sizing as the constructor: the page at the current DPI, one third of its width
            // and its height divided by 1.8.
            Graphics g = this.CreateGraphics();
            int width = (int)(8.5 * g.DpiX);
            int height = (int)(11.0 * g.DpiY);

            LSX preview;
            if (xmlFile.Equals("2007"))
            {
                // TaxPage returns the current engine manager at this moment, which need not be the
                // one given to the constructor.
                preview = new LSX(TaxPage, -1, width / 3,
                                (int)(height / 1.8), 0.0f,
                                installDir + "preview2007.xml", false);
                // Grows the panel by 30 pixels each time the preview switches to the 2007
                // template; the other branch does not shrink it.
                previewPanel.Size = new Size(previewPanel.Size.Width, previewPanel.Size.Height + 30);
                // The new Tag lets the next call detect that this template is already loaded.
                previewPanel.Tag = "2007_FORM";
            }
            else
            {
                preview = new LSX(TaxPage, -1, width / 3,
                                (int)(height / 1.8), 0.0f,
                                installDir + "preview.xml", false);
                previewPanel.Tag = "2008_FORM";
            }
            // Added before LZ is called, the same order the constructor uses.
            this.previewPanel.Controls.Add(preview);
            preview.LZ();
        }

        #endregion TaxEngineManager Interface

        #region Event Handlers

        // Fires when a selected file changes
        private void samplesAddedTreeView_AfterSelect(
                            object sender, TreeViewEventArgs e)
        {
            // Returns early during deletes and folder moves, so those changes neither notify
            // listeners nor reload the preview.
            if (m_runNow) return;

            // Without a subscriber, no selection handling or preview reload happens, but the call
            // to KK below still runs.
            if (OnProcessorSelected != null)
            {
                // Only selected tree end nodes
                if (samplesAddedTreeView.SelectedNode.Nodes.Count > 0)
                {
                    // Redirects a folder selection to its first child; the assignment raises this
                    // handler again, and the nested call handles the child.
                    samplesAddedTreeView.SelectedNode =
                            samplesAddedTreeView.SelectedNode.Nodes[0];
                }

                // Update table by appending new node
                PN.FormNode vn =
                    samplesAddedTreeView.SelectedNode.Tag as PN.FormNode;
                // The root and folders have no FormNode, so they notify nobody.
                if (vn != null)
                {
                    // Make sure user selects a new form node
                    if (samplesAddedTreeView.SelectedNode != selectNode)
                    {
                        // Notify form we have a new selection
                        OnProcessorSelected(this, vn.Returning, vn.Processor);

                        // Update the preview
                        this.ResetPreview(vn.Processor);

                        // Remember previously selected node
                        selectNode = samplesAddedTreeView.SelectedNode;
                    }
                }
            }

            // Assumes the panel holds a control; when it is not an LSX, the null-conditional skips
            // KK.
            LSX preview =
                this.previewPanel.Controls[0] as LSX;

            preview?.KK();
        }

        // Sets the selected tree form to the current value
        public void resetTreeSelectedForm(string form)
        {
            // Searches Filer's first two children, then its third child, then the children of that
            // third child's last node; the first node whose Tag text equals form is selected.
            try
            {
                // Set before any selection so formsTreeView_AfterSelect returns early; the finally
                // block clears it on every return path.
                ignoreSelect = true;

                // Form Nodes
                foreach (TreeNode node in formsTreeView.Nodes[0].Nodes[0].Nodes)
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag.ToString().Equals(form))
                        {
                            formsTreeView.SelectedNode = node;
                            return;
                        }
                    }
                }

                // The second list is searched only when the first holds no match, so a name
                // present in both resolves to the first.
                foreach (TreeNode node in formsTreeView.Nodes[0].Nodes[1].Nodes)
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag.ToString().Equals(form))
                        {
                            formsTreeView.SelectedNode = node;
                            return;
                        }
                    }
                }

                // Electronic Replacement Forms
                TreeNode parent = null;
                // Nodes are checked in order, and parent keeps the last one seen, which the
                // constructor made the node holding the employer forms.
                foreach (TreeNode node in formsTreeView.Nodes[0].Nodes[2].Nodes)
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag.ToString().Equals(form))
                        {
                            formsTreeView.SelectedNode = node;
                            return;
                        }
                    }
                    parent = node;
                }


                // Searches the employer forms added by the constructor; when nothing matches, the
                // selection is left unchanged.
                foreach (TreeNode node in parent.Nodes)
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag.ToString().Equals(form))
                        {
                            formsTreeView.SelectedNode = node;
                            return;
                        }
                    }
                }
            }
            finally
            {
                ignoreSelect = false;
            }
        }

        // Tree has been selected
        private void formsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Ignores selections made by resetTreeSelectedForm.
            if (ignoreSelect) return;

            if (OnFormSelected != null)
            {
                // Nodes without a Tag, such as Filer and its first two children, raise no event.
                if (formsTreeView.SelectedNode.Tag != null)
                {
                    OnFormSelected(this,
                            formsTreeView.SelectedNode.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Paints a horizontal gradient from the theme color at the left to white at the right over
        /// the whole control; the transparent panels let it show through.
        /// </summary>
        private void PN_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Rectangle area = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
                // Any exception while building or filling the gradient is swallowed, so a failed
                // paint leaves the background as it was.
                Brush gradient = new LinearGradientBrush(area, Crownwood.Magic.Controls.TabControl.ThemeColor, Color.White, LinearGradientMode.Horizontal);
                g.FillRectangle(gradient, area);
            }
            catch (Exception) { }
        }

        #endregion
    }
}
