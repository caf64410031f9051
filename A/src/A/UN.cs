using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// A drawn form page shown in a tab: Q is the Crownwood tab page, titled, that scrolls the page.
    /// </summary>
    public class UN
    {
        public readonly object Q;

        public UN(string title, LSX page)
        {
            Crownwood.Magic.Controls.TabPage tab = new Crownwood.Magic.Controls.TabPage();
            tab.Title = title;
            tab.AutoScroll = true;
            tab.Controls.Add(page);
            Q = tab;
        }
    }
}
