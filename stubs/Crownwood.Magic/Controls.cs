// Stand-in for Crownwood.Magic's controls (no registry serves the library): only the members the
// project calls, on plain WinForms controls. TabControl/TabPage are WinForms tabs, TabbedGroups
// holds a single leaf, WizardControl shows one page at a time with Back/Next/Finish/Cancel buttons,
// GlassButton is a Button that keeps its colours.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Title { get => Text; set => Text = value; }
        public Icon Icon { get; set; }
        public bool Selected { get; set; }
        public Control Control
        {
            get => Controls.Count > 0 ? Controls[0] : null;
            set { Controls.Clear(); if (value != null) { value.Dock = DockStyle.Fill; Controls.Add(value); } }
        }
    }

    public class TabControl : System.Windows.Forms.TabControl
    {
        public static Color ThemeColor = Color.LightSkyBlue;
        public bool IDEPixelArea { get; set; }
        public bool AutoScroll { get; set; }
        public event EventHandler SelectionChanged { add => SelectedIndexChanged += value; remove => SelectedIndexChanged -= value; }
    }

    public class TabGroupBase { }

    public class TabGroupLeaf : TabGroupBase
    {
        readonly TabControl groupControl = new TabControl { Dock = DockStyle.Fill };
        public Control GroupControl => groupControl;
        public System.Windows.Forms.TabControl.TabPageCollection TabPages => groupControl.TabPages;
    }

    public class TabbedGroups : UserControl, ISupportInitialize
    {
        readonly TabGroupLeaf leaf = new TabGroupLeaf();
        public TabbedGroups() { Controls.Add(leaf.GroupControl); }
        public TabGroupBase[] RootSequence => new TabGroupBase[] { leaf };
        public TabGroupLeaf ActiveLeaf => leaf;
        public TabGroupLeaf ProminentLeaf { get; set; }
        public bool LayoutLock { get; set; }
        public bool AtLeastOneLeaf { get; set; }
        public Color ResizeBarColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GlassButton : Button
    {
        public Color GlowColor { get; set; }
        public Color ShineColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color OuterBorderColor { get; set; }
        public Color AlternativeFocusBorderColor { get; set; }
        public int CornerRadius { get; set; }
    }

    public class WizardPage : Panel
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool IsActive { get; set; } = true;
    }

    public class WizardControl : UserControl
    {
        public enum Status { Default, Yes, No }
        public class PageCollection : System.Collections.ObjectModel.Collection<WizardPage>
        {
            internal WizardControl owner;
            protected override void InsertItem(int index, WizardPage item) { base.InsertItem(index, item); owner.Show(); }
            protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Show(); }
            public void AddRange(WizardPage[] pages) { foreach (WizardPage p in pages) Add(p); }
        }

        readonly Panel pageArea = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        readonly System.Windows.Forms.Label header = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 40 };
        int selectedIndex = -1;
        Status enableNext, showNext, showBack, showCancel, showFinish;

        public Button BackButton { get; } = new Button { Text = "<" };
        public Button NextButton { get; } = new Button { Text = ">" };
        public Button FinishButton { get; } = new Button { Text = "Finish" };
        public new Button CancelButton { get; } = new Button { Text = "Cancel" };
        public PageCollection WizardPages { get; }
        public string Title { get => header.Text; set => header.Text = value; }

        public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);
        public event WizardPageHandler WizardPageEnter, WizardPageLeave;
        public event CancelEventHandler NextClick, BackClick;
        public event EventHandler FinishClick, CloseClick, CancelClick;

        public WizardControl()
        {
            WizardPages = new PageCollection { owner = this };
            buttons.Controls.AddRange(new Control[] { CancelButton, FinishButton, NextButton, BackButton });
            Controls.Add(pageArea);
            Controls.Add(header);
            Controls.Add(buttons);
            NextButton.Click += (s, e) => Step(NextClick, 1);
            BackButton.Click += (s, e) => Step(BackClick, -1);
            FinishButton.Click += (s, e) => FinishClick?.Invoke(this, EventArgs.Empty);
            CancelButton.Click += (s, e) => { CancelClick?.Invoke(this, EventArgs.Empty); CloseClick?.Invoke(this, EventArgs.Empty); };
        }

        void Step(CancelEventHandler handler, int delta)
        {
            CancelEventArgs e = new CancelEventArgs();
            handler?.Invoke(this, e);
            int i = selectedIndex + delta;
            while (i > 0 && i < WizardPages.Count - 1 && !WizardPages[i].IsActive) i += delta;
            if (!e.Cancel) SelectedIndex = i;
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < 0 || value >= WizardPages.Count || value == selectedIndex) return;
                if (selectedIndex >= 0 && selectedIndex < WizardPages.Count) WizardPageLeave?.Invoke(WizardPages[selectedIndex], this);
                selectedIndex = value;
                Show();
                WizardPageEnter?.Invoke(WizardPages[selectedIndex], this);
            }
        }

        public WizardPage SelectedPage => selectedIndex >= 0 && selectedIndex < WizardPages.Count ? WizardPages[selectedIndex] : null;

        public Status EnableNextButton { get => enableNext; set { enableNext = value; Show(); } }
        public Status ShowNextButton { get => showNext; set { showNext = value; Show(); } }
        public Status ShowBackButton { get => showBack; set { showBack = value; Show(); } }
        public Status ShowCancelButton { get => showCancel; set { showCancel = value; Show(); } }
        public Status ShowFinishButton { get => showFinish; set { showFinish = value; Show(); } }

        new void Show()
        {
            if (selectedIndex < 0 && WizardPages.Count > 0) selectedIndex = 0;
            WizardPage page = SelectedPage;
            pageArea.Controls.Clear();
            if (page != null) { page.Dock = DockStyle.Fill; pageArea.Controls.Add(page); }
            bool last = selectedIndex == WizardPages.Count - 1;
            NextButton.Visible = showNext != Status.No && !last;
            NextButton.Enabled = enableNext != Status.No;
            BackButton.Visible = showBack != Status.No;
            BackButton.Enabled = selectedIndex > 0;
            CancelButton.Visible = showCancel != Status.No;
            FinishButton.Visible = showFinish == Status.Yes || (showFinish == Status.Default && last);
        }
    }
}
