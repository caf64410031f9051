// Stand-in for Crownwood.Magic's docking manager (no registry serves the library): only the
// members the project calls. A content docked with AddContentWithState becomes a captioned panel
// docked on that side of the host form, inside the outer control and outside the inner one.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle { IDE, Plain }
}

namespace Crownwood.Magic.Docking
{
    public enum State { Floating, DockTop, DockBottom, DockLeft, DockRight }

    public class Content
    {
        public Control Control { get; internal set; }
        public string Title { get; set; }
        public string FullTitle { get => Title; set { Title = value; if (Window != null) Window.Controls[1].Text = value; } }
        public Size DisplaySize { get; set; }
        public Point DisplayLocation { get; set; }
        public Size AutoHideSize { get; set; }
        public bool CloseButton { get; set; } = true;
        internal Window Window;
    }

    public class ContentCollection : Collection<Content>
    {
        public Content Add(Control control, string title)
        {
            Content c = new Content { Control = control, Title = title };
            Add(c);
            return c;
        }
    }

    public class Window : Panel
    {
        public bool RedockAllowed { get; set; } = true;
    }

    public class DockingManager
    {
        readonly ContainerControl host;
        public DockingManager(ContainerControl host, VisualStyle style) { this.host = host; }
        public Control InnerControl { get; set; }
        public Control OuterControl { get; set; }
        public Font CaptionFont { get; set; }
        public Color ActiveTextColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public ContentCollection Contents { get; } = new ContentCollection();

        public Window AddContentWithState(Content c, State state)
        {
            Window w = new Window { Size = c.DisplaySize };
            w.Dock = state == State.DockLeft ? DockStyle.Left : state == State.DockRight ? DockStyle.Right
                : state == State.DockTop ? DockStyle.Top : state == State.DockBottom ? DockStyle.Bottom : DockStyle.None;
            System.Windows.Forms.Label caption = new System.Windows.Forms.Label { Text = c.Title, Dock = DockStyle.Top, Height = 24, Font = CaptionFont ?? host.Font, ForeColor = ActiveTextColor, BackColor = SystemColors.ActiveCaption };
            c.Control.Dock = DockStyle.Fill;
            w.Controls.Add(c.Control);
            w.Controls.Add(caption);
            host.Controls.Add(w);
            // docking runs from the last child to the first: just after the inner control is inside the outer ones
            if (InnerControl != null && host.Controls.Contains(InnerControl))
                host.Controls.SetChildIndex(w, host.Controls.IndexOf(InnerControl) + 1);
            c.Window = w;
            return w;
        }

        public void ShowAllContents() => SetVisible(true);
        public void HideAllContents() => SetVisible(false);

        void SetVisible(bool visible)
        {
            foreach (Content c in Contents)
                if (c.Window != null) c.Window.Visible = visible;
        }
    }
}
