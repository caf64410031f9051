using App.Setup;
using Crownwood.Magic.Controls;

namespace A
{
    /// <summary>
    /// The tab group a return's forms open in, as 002's views take it: each form is a tab page of
    /// the Crownwood leaf (an FN.Item) found by its title. The views' Remove calls fetch a page to
    /// show it again, so the page stays in the group; Delete takes it out.
    /// </summary>
    public class FN : IItemContainer
    {
        private TabGroupLeaf leaf;

        public FN(TabGroupLeaf leaf)
        {
            this.leaf = leaf;
        }

        public IItem Find(string key, DocumentWriter writer)
        {
            return new Item(key, writer);
        }

        public IItem Find(string key, DocumentWriter[] writers)
        {
            return new Item(key, writers);
        }

        public IItem Insert(IItem item)
        {
            leaf.TabPages.Add((Item)item);
            return item;
        }

        public int Count
        {
            get { return leaf.TabPages.Count; }
        }

        /// <summary>
        /// GX calls it as the language changes (true for the second one); the pages draw in
        /// TaxApplication.taxFormLanguage, so they are only drawn again.
        /// </summary>
        public void SetLocked(bool locked)
        {
            leaf.GroupControl.Invalidate(true);
        }

        public IItem Remove(string key)
        {
            foreach (System.Windows.Forms.TabPage page in leaf.TabPages)
                if (page.Text == key)
                    return page as IItem;
            return null;
        }

        public IItem Remove(int index)
        {
            return leaf.TabPages[index] as IItem;
        }

        public void Delete(IItem item)
        {
            leaf.TabPages.Remove((Item)item);
        }

        public bool Contains(string key)
        {
            return Remove(key) != null;
        }

        /// <summary>
        /// A form's tab: its pages one below another in a scrolled panel. The listener hears of
        /// the tab each time it is shown.
        /// </summary>
        public class Item : TabPage, IItem
        {
            private IItemListener listener;
            private string key;

            public Item(string key, params DocumentWriter[] pages)
            {
                this.key = key;
                System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                panel.AutoScroll = true;
                panel.Controls.AddRange(pages);
                this.Control = panel;
            }

            public void Attach(IItemListener listener)
            {
                this.listener = listener;
                if (Visible)
                    listener.OnAdded(this);
            }

            public object Value { get { return Tag; } set { Tag = value; } }

            public object Owner { get { return Parent; } }

            public string Label { get { return Title; } set { Title = value; } }

            public string Key { get { return key; } }

            public bool IsVisible
            {
                set
                {
                    System.Windows.Forms.TabControl tabs = Parent as System.Windows.Forms.TabControl;
                    if (value && tabs != null)
                        tabs.SelectedTab = this;
                }
            }

            /// <summary>Zooming lays out all the pages at once.</summary>
            public void Open()
            {
                Control.SuspendLayout();
            }

            public void Close()
            {
                Control.ResumeLayout();
            }

            protected override void OnVisibleChanged(System.EventArgs e)
            {
                base.OnVisibleChanged(e);
                if (Visible && listener != null)
                    listener.OnAdded(this);
            }
        }
    }
}
