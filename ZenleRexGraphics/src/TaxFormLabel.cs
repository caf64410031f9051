using System;
using AppKit;
using CoreGraphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
    public class TaxFormLabel : TaxFormBaseLabel
    {
        public TaxFormLabel() : base()
		{
            fontFamily = "Arial";
            isItalic = false;
            isBold = false;
        }
        public TaxFormLabel(STPointF p1, string lbl, float size, bool bld, string fnt, TaxFormLanguage lg)
        {
            fontFamily = "Arial";
            // The checks are case-sensitive substring tests. Later checks win, so "sans-serif" and
            // a "-" label override the family chosen here.
            if (fnt.IndexOf("times") != -1)
            {
                fontFamily = "Times New Roman";
            }
            isBold = isItalic = false;
            if (fnt.IndexOf("bold") != -1 || bld == true)
            {
                isBold = true;
            }
            if (fnt.IndexOf("oblique") != -1)
            {
                isItalic = true;
            }
            // Only the exact pairing of font "symbol" with label "L_DASH" is replaced by a
            // sans-serif character code.
            if (fnt.Equals("symbol") &&lbl.Equals("L_DASH"))
            {
                fontFamily = "sans-serif";
                label = Convert.ToString(Convert.ToChar(61));
            }
            else
            {
                label = lbl;
            }
            if (fnt.Equals("sans-serif"))
            {
                fontFamily = "sans-serif";
            }
            FormLanguage = lg;
            this.origin = p1;
            this.size = size;
            // A lone "-" label takes the same character code and family as the symbol L_DASH case.
            if (label.Equals("-"))
            {
                fontFamily = "sans-serif";
                label = Convert.ToString(Convert.ToChar(61));
            }
        }
        public TaxFormLabel(STPointF p1, string lbl, bool bld, TaxFormLanguage lg)
        {
            // Glyph names are turned into single character codes in the family given.
            switch(lbl){
                case "$":
                    fontFamily = "sans-serif";
                    label = Convert.ToString(Convert.ToChar(52));
                    break;
                case "LEFT_DASH":
                    fontFamily = "symbol";
                    label = Convert.ToString(Convert.ToChar(113));
                    break;
                case "RIGHT_DASH":
                    fontFamily = "sans-serif";
                    label = Convert.ToString(Convert.ToChar(54));
                    break;
                case "L_DASH":
                    fontFamily = "symbol";
                    label = Convert.ToString(Convert.ToChar(235));
                    break;
                default:
                    fontFamily = "Arial";
                    label = lbl;
                    break;
            }
            FormLanguage = lg;
            this.origin = p1;
            this.size = defaultSize;
            isBold = bld;
        }
        public override void Read(TaxFormWriterReader inFile)
        {
			base.Read(inFile);
            // Single-character sans-serif labels read from file become named labels drawn in
            // Webdings. The two dash names also double the size.
            if (label.Length == 1)
            {
				if (fontFamily.Equals("sans-serif"))
                {
					if (label.Equals(Convert.ToString(Convert.ToChar(61))))
                    {
						label = "LEFT_DASH";
						fontFamily = "Webdings";
						size = size * 2;
						return;
					}
					if (label.Equals(Convert.ToString(Convert.ToChar(52))))
					{
						label = "$";
						fontFamily = "Webdings";
						return;
					}
					if (label.Equals(Convert.ToString(Convert.ToChar(235))))
					{
						label = "RIGHT_DASH";
						fontFamily = "Webdings";
						size = size * 2;
						return;
					}
					if (label.Equals(Convert.ToString(Convert.ToChar(54))))
					{
						label = "RIGHT_DASH";
						fontFamily = "Webdings";
						size = size * 2;
					}
				}
			}
        }
        public override TaxFormComponent Clone(STPointF pt1)
        {
            TaxFormLabel rt = new TaxFormLabel();
			rt.SetFont(this.fontFamily, this.isBold, this.isItalic);
			rt.FormLanguage = this.FormLanguage;
			rt.Size = this.size;
			rt.Label = string.Copy(this.label);
			rt.Location = pt1;
			rt.FormColor = this.FormColor;
			return rt;
        }


		public override void PlusHeight()
		{
			size += 0.2f;
			defaultSize = size;
		}

		public override void MinusHeight()
		{
			size -= 0.2f;
			defaultSize = size;
		}

		public TaxFormLabel CreateCopy()
		{
			// This constructor maps glyph names, and SetFont then replaces the family it chose.
			// The copy keeps this label's font and size.
			TaxFormLabel rt = new TaxFormLabel(this.origin, this.label, this.isBold, this.FormLanguage);
			rt.SetFont(this.fontFamily, this.isBold, this.isItalic);
			rt.FormColor = FormColor;
			rt.size = this.size;
			return rt;
		}
		public string Label
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}
		public override void SetFont(string fontFamily, bool isBold, bool isItalic)
		{
			this.fontFamily = fontFamily;
			this.isBold = isBold;
			this.isItalic = isItalic;
		}
		public override string FormFont
		{
			get
			{
				return fontFamily;
			}
		}
		/// <summary>
		/// Any assignment clears the override, whatever the value given.
		/// </summary>
		public bool OverridePos
		{
			set
			{
				_override_pos = false;
			}
		}
		public float NewXValue
		{
			set
			{
				_xvalue = value;

				_override_pos = true;
			}
		}
		public float NewYValue
		{
			set
			{
				_yvalue = value;
				_override_pos = true;
			}
		}
		public float Y
		{
			get
			{
				return origin.Y;
			}
			set
			{
				origin = new STPointF(origin.X, value);
			}
		}
		public float X
		{
			get
			{
				return origin.X;
			}
		}

		internal void set_txt_attr(TaxFormMacDrawContext drawContext, Foundation.NSMutableAttributedString attributedText, Foundation.NSRange range)
        {
			NSFontTraitMask fmask = isBold ? NSFontTraitMask.Bold : NSFontTraitMask.Unbold;
			if (isItalic)
			{
				fmask |= NSFontTraitMask.Italic;
			}
            float dy_mlpr = 1.35f;
            // Font size follows vertical scale × 1.35.
            AppKit.NSFont fnt = NSFontManager.SharedFontManager.FontWithFamily(fontFamily, fmask, 2, (float)size * drawContext.yScale * dy_mlpr);

            AppKit.NSMutableParagraphStyle left_para = new AppKit.NSMutableParagraphStyle();
			left_para.SetParagraphStyle(NSParagraphStyle.DefaultParagraphStyle);
			left_para.Alignment = AppKit.NSTextAlignment.Natural;

            if (isUnderline == true)
            {
				int underlineStyle = (int)NSUnderlineStyle.Single;
                Foundation.NSNumber und_nsnum = Foundation.NSNumber.FromInt32(underlineStyle);
				attributedText.AddAttribute(NSStringAttributeKey.UnderlineStyle, und_nsnum, range);
			}
			attributedText.AddAttribute(NSStringAttributeKey.Font, fnt, range);
			attributedText.AddAttribute(NSStringAttributeKey.ForegroundColor, drawContext.GetColor(FormColor), range);
            attributedText.AddAttribute(NSStringAttributeKey.ParagraphStyle, left_para, range);
        }

        public override void Draw(TaxFormDrawContext ctx)
        {
            if (FormLanguage != TaxFormLanguage.BothFormLanguages)
            {
                if (this.FormLanguage != ctx.drawLg)
                {
                    return;
                }
            }
            TaxFormMacDrawContext c = (TaxFormMacDrawContext)ctx;
            // Nothing is drawn without a CoreGraphics context.
            if (c.context == null)
            {
                return;
            }

			// Placeholder names become the engine's decimal symbol, and "&gt;" is removed.
			String lbl_text = this.label.Replace("LDASH", CurrentTaxEngine.GetDecimalSymbol());
			lbl_text = lbl_text.Replace("L_DASH", CurrentTaxEngine.GetDecimalSymbol());
			lbl_text = lbl_text.Replace("&gt;", "");

			Foundation.NSMutableAttributedString attributedText = new Foundation.NSMutableAttributedString(lbl_text);
            Foundation.NSRange range = new Foundation.NSRange(0, lbl_text.Length);
            set_txt_attr(c, attributedText, range);
            // The baseline sits 1.5 × size below the flipped origin and 1 unit right of it.
            attributedText.DrawString(new CoreGraphics.CGPoint((origin.X + 1 ) * ctx.xScale, (c.WorldHeight - origin.Y - size * 1.5f) * ctx.yScale));
            attributedText.Dispose();
        }

        public override void Print(TaxFormDrawContext ctx, int xoff, int yoff)
		{
            if (FormLanguage != TaxFormLanguage.BothFormLanguages)
            {
                if (this.FormLanguage != ctx.drawLg)
                {
                    return;
                }
            }
            Draw(ctx);
        }

		public override void PrintToPdf(TaxFormDrawContext ctx, int x_off, int y_off)
        {
            SendToPdf(ctx, x_off, y_off);
        }

        public double SendToPdf(TaxFormDrawContext ctx, int x_off, int y_off)
        {
            return 0.0;
        }
    }


}
