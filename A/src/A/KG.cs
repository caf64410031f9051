using System;
using System.Collections.Specialized;

namespace A
{
	/// <summary>
	/// The forms check GX runs on the return (FB after a return is opened or its options change, XB from the
	/// menu). Z ticks each listed form the return holds a copy of (the engine makes a form processor only for a
	/// form the return holds); K unticks each form Z ticked that the return no longer holds. A changed entry gets
	/// C set; GX (GB) then adds or removes it. U gives the names the last check changed, one a line.
	/// </summary>
	public class KG
	{
		// GX tells of a missing refund bank after filing while this holds; nothing in this version sets it.
		public static bool Q;
		private static StringCollection added = new StringCollection();
		private static string changed = "";
		private TaxEngineManager returnData = TaxApplication.CurrentEngineManager;

		// O is the current return's processor; the check reads that return.
		public KG(TaxProcessor O)
		{
		}

		public static string U()
		{
			return changed;
		}

		public void Z(TZ forms, TZ views)
		{
			changed = "";
			Mark(forms, true);
			Mark(views, true);
		}

		public void K(TZ forms, TZ views)
		{
			changed = "";
			Mark(forms, false);
			Mark(views, false);
		}

		private void Mark(TZ items, bool held)
		{
			if (items == null || returnData == null) return;
			foreach (GZ item in items.Items)
			{
				if (item == null || item.IsActive == held || (!held && !added.Contains(item.Name))) continue;
				if ((returnData.GetProcessor(item.Name) != null) != held) continue;
				item.IsActive = held;
				item.C = true;
				if (held) added.Add(item.Name); else added.Remove(item.Name);
				changed += item.Name + Environment.NewLine;
			}
		}
	}
}
