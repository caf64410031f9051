using System;
using System.Collections;
using System.Globalization;
using CoreGraphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// Element of a form page. It draws only in its language FormLanguage (or in both), in the colour named
	/// FormColor (TaxFormMacDrawContext.GetColor).
	/// </summary>
	public abstract class TaxFormComponent
	{
		/// <summary>Set while a T1KFS form is shown or printed; its fields have their own layout.</summary>
		public static bool IsT1KFS;
		public TaxFormLanguage FormLanguage = TaxFormLanguage.BothFormLanguages;
		public string FormColor = "";

		public virtual void Read(TaxFormWriterReader inFile)
		{
			FormLanguage = (TaxFormLanguage)inFile.ReadInt("lang");
			FormColor = inFile.ReadString("color");
		}

		public abstract void Draw(TaxFormDrawContext ctx);
		public abstract void Print(TaxFormDrawContext ctx, int xoff, int yoff);
		public abstract void PrintToPdf(TaxFormDrawContext ctx, int x_off, int y_off);
		public virtual TaxFormComponent Clone()
		{
			return (TaxFormComponent)MemberwiseClone();
		}

		/// <summary>A copy placed at pt1.</summary>
		public virtual TaxFormComponent Clone(STPointF pt1)
		{
			return Clone();
		}

		public abstract void PlusHeight();
		public abstract void MinusHeight();
		public abstract void SetFont(string fontFamily, bool isBold, bool isItalic);
		public virtual string FormFont
		{
			get { return ""; }
		}
	}

	/// <summary>
	/// Text label at origin, size units high, in fontFamily.
	/// </summary>
	public abstract class TaxFormBaseLabel : TaxFormComponent
	{
		protected string label = "";
		protected string fontFamily = "Arial";
		protected bool isBold, isItalic, isUnderline;
		protected STPointF origin;
		protected float size = 8f;
		protected float defaultSize = 8f;
		protected bool _override_pos;
		protected float _xvalue, _yvalue;

		public float Size
		{
			get { return size; }
			set { size = value; }
		}

		public STPointF Location
		{
			get { return origin; }
			set { origin = value; }
		}

		public override void Read(TaxFormWriterReader inFile)
		{
			base.Read(inFile);
			origin = inFile.ReadPointF("origin");
			label = inFile.ReadString("label");
			fontFamily = inFile.ReadString("font");
			size = inFile.ReadFloat("size");
			isBold = inFile.ReadByte("bold") != 0;
			isItalic = inFile.ReadByte("italic") != 0;
			isUnderline = inFile.ReadByte("underline") != 0;
		}
	}

	/// <summary>
	/// Scale and language of one drawing pass.
	/// </summary>
	public class TaxFormDrawContext
	{
		public float xScale = 1f;
		public float yScale = 1f;
		public TaxFormLanguage drawLg = TaxApplication.taxFormLanguage;
	}

	/// <summary>
	/// The page's components; the two plain colours every page draws with.
	/// </summary>
	public class TaxComponentWinCollection : CollectionBase
	{
		public static CGColor BLACK_cl = new CGColor(CGColorSpace.CreateDeviceRGB(), new nfloat[] { 0f, 0f, 0f, 1f });
		public static CGColor WHITE_cl = new CGColor(CGColorSpace.CreateDeviceRGB(), new nfloat[] { 1f, 1f, 1f, 1f });
	}

	/// <summary>
	/// Number symbols of the running engine's culture.
	/// </summary>
	public static class CurrentTaxEngine
	{
		public static string GetDecimalSymbol()
		{
			return NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
		}

		public static string GetGroupSeparator()
		{
			return NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
		}

		/// <summary>The currency sign typed with an amount.</summary>
		public static string GetCurNtnMaximumSymbol()
		{
			return NumberFormatInfo.CurrentInfo.CurrencySymbol;
		}
	}
}
