using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Adds or removes forms: the items of both lists, ticked when present (IsActive). After OK each item whose
	/// tick was changed has C set; GX (RL) then adds or removes it and clears C.
	/// </summary>
	public class XW : Form
	{
		private TZ firstItems;
		private TZ secondItems;
		private CheckedListBox firstList = new CheckedListBox();
		private CheckedListBox secondList = new CheckedListBox();
		private L buttonBar = new L();

		public XW(TZ V, TZ Z)
		{
			firstItems = V;
			secondItems = Z;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(520, 420);
			firstList.SetBounds(12, 12, 240, 350);
			secondList.SetBounds(268, 12, 240, 350);
			firstList.CheckOnClick = secondList.CheckOnClick = true;
			Fill(firstList, firstItems);
			Fill(secondList, secondItems);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { firstList, secondList, buttonBar });
		}

		private static void Fill(CheckedListBox list, TZ items)
		{
			if (items == null) return;
			foreach (GZ item in items.Items) list.Items.Add(item.Name, item.IsActive);
		}

		private static void Mark(CheckedListBox list, TZ items)
		{
			if (items == null) return;
			GZ[] all = items.Items;
			for (int i = 0; i < all.Length && i < list.Items.Count; i++) all[i].C = list.GetItemChecked(i) != all[i].IsActive;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			Mark(firstList, firstItems);
			Mark(secondList, secondItems);
		}
	}
}
