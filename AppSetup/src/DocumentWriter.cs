using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using A;
using ZenleRex.TaxEngine2021;

namespace App.Setup
{
	/// <summary>
	/// The view of one form page: the page drawn in file Path by the drawing kernel (007), its fields
	/// showing the return's row Row (all rows as saved when Row is -1), placed Position page heights
	/// down. EK marks a landscape page. PL reads the fields again from the data, FK forgets them.
	/// </summary>
	public class DocumentWriter : Control
	{
		public class FormPage : ICX
		{
			protected override MCX MZ() { return new WSX(); }
			protected override FCX UZ() { return new FCX(); }
			protected override NCX FZ() { return new NCX(); }
			protected override JCX XZ() { return new JCX(); }
			protected override GCX GZ() { return new GCX(); }
			protected override ACX QZ() { return new ACX(); }
			protected override XCX LZ() { return new XCX(); }
			protected override QCX JZ() { return new QCX(); }
			protected override DCX BZ() { return new DCX(); }
			protected override UCX WZ() { return new UCX(); }
			protected override BCX DZ() { return new BCX(); }
			protected override WCX TZ() { return new WCX(); }
		}

		protected ICX page = new FormPage();

		private int pageWidth;

		public ComponentContext Context;

		public int Row;

		public float Position;

		public string Path;

		public ArrayList Regions = new ArrayList();

		public string Background;

		/// <summary>
		/// A page whose file is absent stays blank.
		/// </summary>
		public DocumentWriter(ComponentContext context, int row, int width, int height, float position, string path, bool visible)
		{
			this.Context = context;
			this.Row = row;
			this.Position = position;
			this.Path = path;
			this.pageWidth = width;
			this.Visible = visible;
			this.SetBounds(0, (int)(height * position), width, height);
			if (File.Exists(path))
				this.page.Load(path, context.Engine, 0);
			if (row >= 0)
				foreach (object element in this.page)
					if (element is SSX)
						((SSX)element).ZD = row;
		}

		/// <summary>
		/// The view of a page given (004's LSX shows the print set's pages so).
		/// </summary>
		public DocumentWriter(ComponentContext context, int row, int width, int height, float position, ICX page, bool visible) : this(context, row, width, height, position, "", visible)
		{
			this.page = page;
		}

		/// <summary>The page drawn (004's print set VZ prints it).</summary>
		public ICX Page
		{
			get { return this.page; }
		}

		public bool EK
		{
			get { return this.page.Landscape; }
		}

		public void PL()
		{
			this.page.UpdateFields(this.Context.Engine);
			this.Invalidate();
		}

		public void FK()
		{
			this.page.ResetFields();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			OSX context = new OSX(e.Graphics);
			context.V = context.Z = (float)this.Width / this.pageWidth;
			context.K = TaxApplication.taxFormLanguage;
			this.page.Draw(context, true);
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
