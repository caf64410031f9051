/*
 * Hosts a help viewer: a contents tree beside an embedded WebBrowser, under a toolbar of home,
 * refresh, back, forward and contact buttons. Selecting a tree node raises AfterSelect, which
 * OnInvokeHelpIndex answers by navigating to the page string in that node's Tag. The home button
 * does not navigate itself; it selects the first node and lets that same event do the work.
 * Callers set the home page through the constructor or RefreshWebPage, which both write it into
 * the first node's Tag. The contact and version nodes have their Tag rewritten at runtime from the
 * application's language and edition code, just before navigation.
 */
using System;
using System.Windows.Forms;
using A;

namespace AppUI
{
    /// <summary>
    /// Help viewer: a contents tree on the left drives an embedded browser on the right. Each tree
    /// node's Tag holds the page it opens.
    /// </summary>
    public class HelpTabsDialog : UserControl
    {
        /// <summary>
        /// Every navigation in this control goes through this browser, and its own history is what
        /// the back and forward buttons walk.
        /// </summary>
        private WebBrowser HelpBrowser;
        private TreeView TocTable;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton contactInfo;
        private ToolStripButton nextBtn;
        private ToolStripButton prevBtn;
        private ToolStripButton refreshBtn;
        private ToolStripButton homeBtn;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Unlike the other tree nodes, these two are kept as fields so OnInvokeHelpIndex can
        /// recognise them by reference and the update methods can rewrite their Tag.
        /// </summary>
        private TreeNode contactNode;
        private TreeNode versionNode;

        public HelpTabsDialog(string RefreshPage)
        {
            try
            {
                InitializeComponent();

                // Nodes[0] has no Tag from the designer, so the home page exists only once a page
                // is passed in here. Any exception is swallowed, which can leave the control half
                // built.
                TocTable.Nodes[0].Tag = RefreshPage;
                // Expanding shows the chapter node's two sub-pages without a click.
                TocTable.ExpandAll();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Format templates taking two arguments; UpdateAboutPage passes the same value for both.
        /// </summary>
        private static string aboutPage = KE.K(482960);
        /// <summary>
        /// Chosen instead of aboutPage when taxFormLanguage is English.
        /// </summary>
        private static string aboutPageEnglish = KE.K(483081);

        public void RefreshWebPage(string RefreshPage)
        {
            try
            {
                // Storing the page first keeps the home button in step with it, since
                // homeBtn_Click ends up navigating to this Tag.
                TocTable.Nodes[0].Tag = RefreshPage;
                HelpBrowser.Navigate(RefreshPage);

                // A selected node's page replaces the one just loaded, so the refresh page shows
                // only when nothing is selected.
                if (TocTable.SelectedNode != null)
                {
                    HelpBrowser.Navigate((string)TocTable.SelectedNode.Tag);
                }

                TocTable.ExpandAll();
            }
            catch (Exception)
            {
            }
        }
        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ContentsArea");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("TopChapterText");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("SubChapterText");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("CompletePrintedPapers", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
            this.contactNode = new System.Windows.Forms.TreeNode("FEEDBACK");
            this.versionNode = new System.Windows.Forms.TreeNode("SystemVersionMessage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpTabsDialog));
            this.HelpBrowser = new System.Windows.Forms.WebBrowser();
            this.TocTable = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.homeBtn = new System.Windows.Forms.ToolStripButton();
            this.refreshBtn = new System.Windows.Forms.ToolStripButton();
            this.prevBtn = new System.Windows.Forms.ToolStripButton();
            this.nextBtn = new System.Windows.Forms.ToolStripButton();
            this.contactInfo = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // HelpBrowser
            // 
            this.HelpBrowser.AllowWebBrowserDrop = false;
            this.HelpBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpBrowser.IsWebBrowserContextMenuEnabled = false;
            this.HelpBrowser.Location = new System.Drawing.Point(0, 0);
            this.HelpBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.HelpBrowser.Name = "HelpBrowser";
            this.HelpBrowser.Size = new System.Drawing.Size(574, 737);
            this.HelpBrowser.TabIndex = 0;
            // 
            // TocTable
            // 
            this.TocTable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.TocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TocTable.Location = new System.Drawing.Point(0, 0);
            this.TocTable.Name = "TocTable";
            treeNode1.Name = "TocAreaText";
            treeNode1.Text = "ContentsArea";
            treeNode2.Name = "ChapterText";
            treeNode2.Tag = "HelpPages/UserManual.html";
            treeNode2.Text = "TopChapterText";
            treeNode3.Name = "TopicText";
            treeNode3.Tag = "HelpPages/UserManual.html#Quickstart";
            treeNode3.Text = "SubChapterText";
            treeNode4.Name = "UserManual";
            treeNode4.Text = "CompletePrintedPapers";
            this.contactNode.Name = "Contact";
            this.contactNode.Tag = "HelpPages/Contact.html";
            this.contactNode.Text = "FEEDBACK";
            this.versionNode.Name = "Version";
            this.versionNode.Tag = "";
            this.versionNode.Text = "SystemVersionMessage";
            this.TocTable.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode4,
            this.contactNode,
            this.versionNode});
            this.TocTable.Size = new System.Drawing.Size(174, 737);
            this.TocTable.TabIndex = 1;
            this.TocTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnInvokeHelpIndex);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(752, 774);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homeBtn,
            this.refreshBtn,
            this.prevBtn,
            this.nextBtn,
            this.contactInfo});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(752, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // homeBtn
            // 
            this.homeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.homeBtn.Image = ((System.Drawing.Image)(resources.GetObject("homeBtn.Image")));
            this.homeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.homeBtn.Name = "homeBtn";
            this.homeBtn.Size = new System.Drawing.Size(36, 36);
            this.homeBtn.Text = "Home";
            this.homeBtn.Click += new System.EventHandler(this.homeBtn_Click);
            // 
            // refreshBtn
            // 
            this.refreshBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshBtn.Image = ((System.Drawing.Image)(resources.GetObject("refreshBtn.Image")));
            this.refreshBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(36, 36);
            this.refreshBtn.Text = "Refresh";
            this.refreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // prevBtn
            // 
            this.prevBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevBtn.Image = ((System.Drawing.Image)(resources.GetObject("prevBtn.Image")));
            this.prevBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevBtn.Name = "prevBtn";
            this.prevBtn.Size = new System.Drawing.Size(36, 36);
            this.prevBtn.Text = "Back";
            this.prevBtn.Click += new System.EventHandler(this.ForwardBtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextBtn.Image = ((System.Drawing.Image)(resources.GetObject("nextBtn.Image")));
            this.nextBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(36, 36);
            this.nextBtn.Text = "Forward";
            this.nextBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // contactInfo
            // 
            this.contactInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.contactInfo.Image = ((System.Drawing.Image)(resources.GetObject("contactInfo.Image")));
            this.contactInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.contactInfo.Name = "contactInfo";
            this.contactInfo.Size = new System.Drawing.Size(36, 36);
            this.contactInfo.Text = "Contacts";
            this.contactInfo.Click += new System.EventHandler(this.HomeBtn_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TocTable);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.HelpBrowser);
            this.splitContainer2.Size = new System.Drawing.Size(752, 737);
            this.splitContainer2.SplitterDistance = 174;
            this.splitContainer2.TabIndex = 0;
            // 
            // HelpTabsDialog
            // 
            this.Controls.Add(this.splitContainer1);
            this.Name = "HelpTabsDialog";
            this.Size = new System.Drawing.Size(752, 774);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Click handler of prevBtn; steps back only when CanGoBack, so on the first page it
        /// does nothing.
        /// </summary>
        private void ForwardBtn_Click(object sender, EventArgs e)
        {
            if (HelpBrowser.CanGoBack)
            {
                HelpBrowser.GoBack();
            }
        }

        /// <summary>
        /// Click handler of nextBtn; a no-op when there is no forward history.
        /// </summary>
        private void BackBtn_Click(object sender, EventArgs e)
        {
            if (HelpBrowser.CanGoForward)
            {
                HelpBrowser.GoForward();
            }
        }

        /// <summary>
        /// Wired to the contactInfo button, not homeBtn. It rebuilds the contact page for the
        /// current language and opens it directly, without selecting contactNode, so the tree
        /// selection stays as it was.
        /// </summary>
        private void HomeBtn_Click(object sender, EventArgs e)
        {
            this.UpdateContactPage();
            this.HelpBrowser.Navigate((string)contactNode.Tag);
            
        }
       
        /// <summary>
        /// Reloads whatever page the browser shows now, regardless of which node is selected.
        /// </summary>
        private void RefreshBtn_Click(object sender, EventArgs e) {    HelpBrowser.Refresh();  }

        /// <summary>
        /// Selecting Nodes[0] raises AfterSelect, and OnInvokeHelpIndex then navigates to its Tag.
        /// </summary>
        private void homeBtn_Click(object sender, EventArgs e)
        {
            // If Nodes[0] is already selected, assigning it again raises no AfterSelect, so no
            // navigation follows.
            TocTable.SelectedNode = TocTable.Nodes[0];
        }

        /// <summary>
        /// Picks the template by language, then fills it for the edition code. An unmatched code
        /// leaves versionNode.Tag as it was, initially "".
        /// </summary>
        private void UpdateAboutPage()
        {
            // The language and edition are read on each call, so a change takes effect the next
            // time versionNode is selected.
            bool english = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            string code = TaxApplication.CurrentEngineManager.ProvSymbol;
            string page = aboutPage;
            if (english)
            {
                page = aboutPageEnglish;
            }

            // Each branch tests one edition code and fills both template slots with the same
            // value. The first match returns, so later checks are skipped.
            if (code == KE.K(2470))
            {
                versionNode.Tag = string.Format(page, KE.K(482458), KE.K(482458));
                return;
            }
            if (code == KE.K(2475))
            {
                versionNode.Tag = string.Format(page, KE.K(482463), KE.K(482463));
                return;
            }
            if (code == KE.K(2480))
            {
                versionNode.Tag = string.Format(page, KE.K(482468), KE.K(482468));
                return;
            }
            if (code == KE.K(2485))
            {
                versionNode.Tag = string.Format(page, KE.K(86955), KE.K(86955));
                return;
            }
            if (code == KE.K(2490))
            {
                versionNode.Tag = string.Format(page, KE.K(121366), KE.K(121366));
                return;
            }
            if (code == KE.K(2495))
            {
                versionNode.Tag = string.Format(page, KE.K(482478), KE.K(482478));
                return;
            }
            if (code == KE.K(2500))
            {
                versionNode.Tag = string.Format(page, KE.K(121371), KE.K(121371));
                return;
            }
            if (code == KE.K(2505))
            {
                versionNode.Tag = string.Format(page, KE.K(482473), KE.K(482473));
                return;
            }
            if (code == KE.K(2510))
            {
                versionNode.Tag = string.Format(page, KE.K(86965), KE.K(86965));
                return;
            }
            if (code == KE.K(2515))
            {
                versionNode.Tag = string.Format(page, KE.K(86975), KE.K(86975));
                return;
            }
            // This edition uses a fixed page per language instead of the template.
            if (code == KE.K(2520))
            {
                if (english)
                {
                    versionNode.Tag = KE.K(482488);
                    return;
                }
                versionNode.Tag = KE.K(482605);
                return;
            }
            if (code == KE.K(2525))
            {
                versionNode.Tag = string.Format(page, KE.K(86960), KE.K(86960));
                return;
            }
            if (code == KE.K(2530))
            {
                // As the last check, this branch needs no return because nothing follows it.
                versionNode.Tag = string.Format(page, KE.K(482483), KE.K(482483));
            }
        }

        private void UpdateContactPage()
        {
            // Any language other than English gets the second page.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                contactNode.Tag = KE.K(482722);
            else
                contactNode.Tag = KE.K(482841);
        }
        /// <summary>
        /// Contact and version pages are rebuilt on every selection, before navigating, so the
        /// current language and edition apply. Exceptions are swallowed without a message.
        /// </summary>
        private void OnInvokeHelpIndex(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Both checks compare node objects by reference, so another node with the same
                // text would not trigger an update.
                if (e.Node == contactNode)
                {
                    this.UpdateContactPage();
                }
                if (e.Node == versionNode)
                {
                    this.UpdateAboutPage();
                }
                // Selecting the CompletePrintedPapers node passes its unset Tag, null, here. Any
                // exception from this call is caught below.
                this.HelpBrowser.Navigate((string)e.Node.Tag);
            }
            catch (Exception)
            {
            }
        }


    }
}
