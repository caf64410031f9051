using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace App.Setup
{
	/// <summary>
	/// The view of one form page: the page in file Path, showing the return's row Row, placed
	/// Position page heights down. EK marks a landscape page. PL refreshes it from the data and FK
	/// lets go of it before it is disposed.
	/// </summary>
	public class DocumentWriter : Control
	{
		public ComponentContext Context;

		public int Row;

		public float Position;

		public string Path;

		public bool EK;

		public ArrayList Regions = new ArrayList();

		public string Background;

		public DocumentWriter(ComponentContext context, int row, int width, int height, float position, string path, bool visible)
		{
			this.Context = context;
			this.Row = row;
			this.Position = position;
			this.Path = path;
			this.Visible = visible;
			this.SetBounds(0, (int)(height * position), width, height);
		}

		public void PL()
		{
			this.Invalidate();
		}

		public void FK()
		{
			this.Context = null;
			this.Regions.Clear();
		}

		public void AddRegion(Span from, Span to)
		{
			this.Regions.Add(new RangePair(from, to));
		}

		public void AddWeightedRegion(Span from, Span to, float weight)
		{
			this.Regions.Add(new RangePair(from, to, (int)weight));
		}

		public void SetBackground(string path)
		{
			this.Background = path;
		}

		public void AddMarker(Point point, string kind, string alignment)
		{
			this.Regions.Add(new RangePair(new Span(point.X, point.Y), new Span(point.X, point.Y)));
		}
	}
}
