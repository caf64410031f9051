using System.Collections;

namespace App.Setup
{
	/// <summary>
	/// A point of a report page; L is the vertical coordinate.
	/// </summary>
	public struct Span
	{
		public int K;

		public int L;

		public Span(int k, int l)
		{
			this.K = k;
			this.L = l;
		}
	}

	/// <summary>
	/// One element of a report page, placed between two corners.
	/// </summary>
	public class Element
	{
		/// <summary>
		/// The zoom of the pages, in percent.
		/// </summary>
		public static int GU = 100;

		public Span From;

		public Span To;

		public bool SW(Span from, Span to)
		{
			return this.From.K >= from.K && this.From.L >= from.L && this.To.K <= to.K && this.To.L <= to.L;
		}

		public virtual void NE(float distance)
		{
			this.From.L -= (int)distance;
			this.To.L -= (int)distance;
		}

		public virtual void XE(float distance)
		{
			this.NE(-distance);
		}

		public virtual Element CW()
		{
			return (Element)this.MemberwiseClone();
		}

		public virtual void QW(ref Span topLeft, ref Span bottomRight)
		{
			topLeft = this.From;
			bottomRight = this.To;
		}
	}

	/// <summary>
	/// Elements bound together to one value (table HG, column NI); its bounds are its children's.
	/// </summary>
	public class GroupElement : Element
	{
		public string HG;

		public string NI;

		public ArrayList XI = new ArrayList();

		public override Element CW()
		{
			GroupElement copy = (GroupElement)this.MemberwiseClone();
			copy.XI = new ArrayList();
			foreach (Element child in this.XI)
				copy.XI.Add(child.CW());
			return copy;
		}

		public override void QW(ref Span topLeft, ref Span bottomRight)
		{
			topLeft = new Span(int.MaxValue, int.MaxValue);
			bottomRight = new Span(int.MinValue, int.MinValue);
			foreach (Element child in this.XI)
			{
				topLeft = new Span(System.Math.Min(topLeft.K, child.From.K), System.Math.Min(topLeft.L, child.From.L));
				bottomRight = new Span(System.Math.Max(bottomRight.K, child.To.K), System.Math.Max(bottomRight.L, child.To.L));
			}
		}
	}

	/// <summary>
	/// Text in one language (HA: Primary or Secondary).
	/// </summary>
	public class TextElement : Element
	{
		public InstallMode HA;

		public string CE = "";

		public float WD
		{
			get { return this.To.K - this.From.K; }
		}
	}

	/// <summary>
	/// A field showing the value of table HG, column PG, row EJ, in format TG.
	/// </summary>
	public class DataBinding : Element
	{
		public string HG;

		public string PG;

		public int EJ;

		public string TG;
	}

	public class ValueElement : DataBinding
	{
		public bool GA;
	}

	public class DecoratedField : DataBinding
	{
	}

	/// <summary>
	/// A report page: its elements, its kind (RK: tall page), height ZK, version QK and size YL by
	/// KL. It is the same thing as 007's ICX page, whose loader reads the draw files (EL).
	/// </summary>
	public abstract class ReportContainer : IEnumerable
	{
		protected ArrayList elements = new ArrayList();

		public bool RK;

		public int ZK;

		public int QK;

		public int YL;

		public int KL;

		public void Add(Element element)
		{
			this.elements.Add(element);
		}

		public void Remove(Element element)
		{
			this.elements.Remove(element);
		}

		public IEnumerator GetEnumerator()
		{
			return this.elements.GetEnumerator();
		}

		/// <summary>
		/// Loads the page drawn in a draw file. The file format is read by 007's kernel (ICX.Load),
		/// which 002 does not reference yet: until then a page keeps only the elements added to it.
		/// </summary>
		public void EL(string path, ComponentContext context, int pages)
		{
		}
	}

	public class ReportTable : ReportContainer
	{
		public ReportTable()
		{
		}

		public ReportTable(bool tallPage, int pageHeight, int version)
		{
			this.RK = tallPage;
			this.ZK = pageHeight;
			this.QK = version;
		}
	}
}
