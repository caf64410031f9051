using System;
using System.Data;
using AppKit;
using CoreGraphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
    public class TaxFormInputLine : TaxFormBaseInputLine
    {
        private CustomTextField textField;
        private NSMatrix uiMatrix;
        private bool dataChanged;
        private bool do_prfill;
        private bool do_1ksno_centsep;

        public TaxFormInputLine() : base()
		{
            xScale = yScale = 1.0f;
			amount = 0.0;
			currentAmount = 0.0;
            canBeNegative = false;
            isQC = false;
        }

        protected override void InitComp(STPointF p1)
        {
			bool chk_lg = !TaxEngineNLS.IsFrensh;

			dollarStr = ".";
            centsStr = ".00";

            if (isQC == true)
            {
                defaultSize = QCdefaultSize;
            }

            CoreGraphics.CGRect recurf = new CoreGraphics.CGRect(origin.X - 5, origin.Y, size.Width, size.Height);
			NSFont fnt = NSFontManager.SharedFontManager.FontWithFamily("Arial", NSFontTraitMask.Unbold, 2, defaultSize);
			if (IsInput == true)
            {
                Foundation.NSNumberFormatter fmt = new Foundation.NSNumberFormatter();
                fmt.NumberStyle = Foundation.NSNumberFormatterStyle.Decimal;
                fmt.AlwaysShowsDecimalSeparator = true;
                textField = new CustomTextField(recurf);
                textField.TextColor = NSColor.Black;
                textField.DrawsBackground = false;
                textField.Font = fnt;
                textField.Bordered = false;
                textField.Alignment = NSTextAlignment.Right;
                textField.ToolTip = chk_lg ? "Linked to column link1" : "Lié à la colonne link1";
                // Draw sets the text colour to blue again on the next pass.
                textField.DidFailToValidatePartialString += (mrmcSender, mrmcE) => { textField.TextColor = NSColor.Red; };
				NSTrackingArea _trackingArea = new NSTrackingArea();
				textField.AddTrackingArea(_trackingArea);

				textField.ProcessLostFocus += new CustomTextField.LostFocus(lost_focus);
                textField.ProcessGotFocus += new CustomTextField.LostFocus(got_focus);
                // Both losing focus and ending editing call set_amt, so one edit can be parsed
                // more than once.
                textField.EditingEnded += new EventHandler(this.editing_ended);

            }
			else
            {
                uiMatrix = new NSMatrix(recurf, NSMatrixMode.Highlight, new NSTextFieldCell(""), 1, 1);
                uiMatrix.CellSize = new CGSize(size.Width, size.Height);
                uiMatrix.DrawsBackground = false;
                uiMatrix.DrawsCellBackground = false;
                uiMatrix.CellBackgroundColor = NSColor.Yellow;
                uiMatrix.DoubleClick += new EventHandler(matrix_dblclick);
				NSTextFieldCell cl = uiMatrix.Cells[0] as AppKit.NSTextFieldCell;
                if (cl != null)
                {
					cl.Alignment = NSTextAlignment.Right;
					cl.DrawsBackground = false;
                    cl.Bordered = false;
                    cl.Editable = false;
                }

                switch (ComponentFieldType)
                {
                    case FieldType.NotSupported:
                        uiMatrix.ToolTip = chk_lg ? "Not supported" : "Non soutenu";
                        break;
                    case FieldType.Linked:
                        uiMatrix.ToolTip = chk_lg ? "Linked to link1 (click to go to it)" : "Lié à la colonne link1 (cliquez pour y aller)";
                        break;
                    default:
                        uiMatrix.ToolTip = chk_lg ? "Not linked to database" : "Non lié à la base de données";
                        break;
                }
            }

			noDecimalPrecision = false;
            notLinkedToDb = false;
			try
{
                object currentValue = CurrentTaxEngineMgr.GetData(TableName, ColumnName);
                // A stored value that is not a double forces ".00" cents, except in table
                // T1KCHEQUE.
                if (!currentValue.GetType().ToString().Equals("System.Double"))
                {
                    if (!TableName.Equals("T1KCHEQUE"))
                    {
						noDecimalPrecision = true;
					}
				}

				if (!double.TryParse(currentValue.ToString(), out amount))
                {
                    amount = 0.0;
                }

                canBeNegative = CurrentTaxEngineMgr.CanBeNegative(TableName, ColumnName);
            }
            catch (Exception)
            {
                amount = 0.0;
                if (TableName.Length == 0 || ColumnName.Length == 0)
                {
                    notLinkedToDb = true;
                }
            }
			currentAmount = amount;
			amount_proc();
		}

		private void set_amt()
		{
            string val = textField.StringValue.Trim();

            // Removes the symbol returned by GetCurNtnMaximumSymbol so that it does not make the
            // parse below fail.
            val = val.Replace(CurrentTaxEngine.GetCurNtnMaximumSymbol(), "");
            if (val.Length > 3)
            {

                // When the third character from the end is the group separator, the text before the
                // last group separator is joined to the final two characters with the decimal
                // symbol. Any group separators left over are then removed. With separator g and
                // symbol d, "1g234g56" becomes "1234d56".
                if (val.Substring(val.Length - 3, 1).Equals(CurrentTaxEngine.GetGroupSeparator()))
                {
                    val = val.Substring(0, val.LastIndexOf(CurrentTaxEngine.GetGroupSeparator())).Trim() + CurrentTaxEngine.GetDecimalSymbol() + val.Substring(val.LastIndexOf(CurrentTaxEngine.GetGroupSeparator()) + 1);
                }
            }
            val = val.Replace(CurrentTaxEngine.GetGroupSeparator(), "");
            double amt = 0.0;
            textField.DrawsBackground = false;
			dataChanged = true;
			// Text that does not parse stores 0, not the previous amount.
			if (!double.TryParse(val, out amt))
            {
                base.SetValue(0.0);
            }
            else
            {
                if (isT1135)
                {

                    amt = Math.Round(amt, 0);
                }


                base.SetValue(amt);
            }
            // dataChanged is still true here, so SetValue skips its "unchanged" early return and
            // rebuilds the field text from the stored value.
            SetValue(GetValue());
			dataChanged = false;
		}

        public override void Dispose()
        {

        }

        public override void SetValue(Object val)
        {

            try
            {
                if (!double.TryParse(val.ToString(), out amount))
                {
                    amount = 0.0;
                }
            }
            catch (Exception)
            {
                amount = 0.0;

                if (TableName.Length == 0 || ColumnName.Length == 0)
                {
                    dollarStr = "PAS L'ADRESSE DE LA BD";
                }
            }

            // Outside set_amt, an unchanged amount leaves the displayed text alone.
            if (!dataChanged && currentAmount == amount)
            {
                return;
            }

            currentAmount = amount;
            amount_proc();
        }

        public override void PrePrint(TaxFormDrawContext drwCtx)
		{
			// This applies only on T1KFS forms without T1KSNoCentSep. It changes the separator
			// used by amount_proc and takes effect the next time amount_proc builds the text.
			do_prfill = TaxFormComponent.IsT1KFS ? !do_1ksno_centsep : false;
		}
		private void amount_proc()
		{
			bool isNegative = false;
			_currentLG = TaxApplication.taxFormLanguage;
			double val;
			// The sign is removed first so that rounding and truncation work on the magnitude. The
			// minus sign is added back to the dollar text below.
			if (currentAmount < 0.0)
			{
				isNegative = true;
				val = -currentAmount;
			}
			else 
			{
				val = currentAmount;
			}
			// T1135 amounts are whole dollars and show no cents.
			if (isT1135)
			{
				val = Math.Round(val, 0);
			}
			else
			{
				val = Math.Round(val, 2, MidpointRounding.AwayFromZero);
			}
			// The magnitude must fit in an int.
			int dollars = (int)val;
			// Rounding to two places before multiplying removes binary error from the fraction.
			// For 12.345, the value rounds away from zero to 12.35, dollars is 12, the fraction 0.35
			// gives 35, and not 34.
			int cents = (int)Math.Round((Math.Round(val - dollars, 2) * 100.0));
			this.dollarStr = TaxFormWinFormComponent.IntToString(dollars);
			if (isNegative)
			{
				this.dollarStr = this.dollarStr.Insert(0, "-");
			}

            if(isT1135)
            {
				this.centsStr = "";
			}
            else if (noDecimalPrecision)
            {
				this.centsStr = ".00";
			}
            else if (cents < 10)
			{
				this.centsStr = "0" + Convert.ToString(cents);
			}
			else
			{
				this.centsStr = Convert.ToString(cents);
			}
			string decimalSeparator = CurrentTaxEngine.GetDecimalSymbol();
			if (do_prfill)
			{
				// Separator chosen by form language, not the engine's decimal symbol.
				decimalSeparator = ((_currentLG == TaxFormLanguage.English) ? "," : ".");
			}
			// Dollars-only fields show " .- ." in place of the separator and cents.
			string amountText = dollarStr +  (_dollarsOnly ? " .- ." : decimalSeparator + centsStr) +  " ";
			if (this.uiMatrix != null)
			{
				this.uiMatrix.Cells[0].StringValue = amountText;
				this.uiMatrix.NeedsDisplay = true;
			}
			else
			{
				this.textField.StringValue = amountText;
				this.textField.NeedsDisplay = true;
			}
		}
		public bool IsLinked
		{
			get
			{
				// A field needs a target form and a supported type to count as linked.
				return this.LinkedForm.Length != 0 && this.ComponentFieldType != FieldType.NotSupported;
			}
		}
		public override void SetFont(string fontFamily, bool isBold, bool isItalic)
		{
		}
		public override string ToString()
		{
			return "TaxFormInputLine";
		}
		public override string ComponentName
		{
			get
			{
				return componentName;
			}
			set
			{
				componentName = value;
			}
		}
        public override Object WinForm
        {
            get
            {
                if (uiMatrix != null)
                {
                    return uiMatrix;
                }
                return textField;
            }
        }
		public bool T1KSNoCentSep
		{
			set
			{
				do_1ksno_centsep = value;
			}
		}

		public override bool Within(STPoint pt1, STPoint pt2)
		{
			// Tests the origin only. pt1 must be the smaller corner.
			return (this.origin.X >= (double)pt1.X && this.origin.X <= (double)pt2.X && this.origin.Y >= (double)pt1.Y && this.origin.Y <= (double)pt2.Y);
		}
		public bool Within(double x, double y)
		{
			// Uses the scale from the most recent Draw or Print. The scale is 1 before either has
			// run.
			return x >= this.origin.X * (double)this.xScale && x <= (this.origin.X + this.size.Width) * (double)this.xScale && y >= this.origin.Y * (double)this.yScale && y <= (this.origin.Y + this.size.Height) * (double)this.yScale;
		}
        public override void PlusWidth()
        {
		}
		public override void MinusWidth()
		{
		}
		public override void PlusHeight()
		{
		}
		public override void MinusHeight()
		{
		}
		public override void PlusX(float dlt)
		{
			this.origin = new STPointF(this.origin.X + dlt, this.origin.Y);
		}
		public override void MinusX(float dlt)
		{
			this.origin = new STPointF(this.origin.X - dlt, this.origin.Y);
		}
		public override void PlusY(float dlt)
		{
			this.origin = new STPointF(this.origin.X, this.origin.Y + dlt);
		}
		public override void MinusY(float dlt)
		{
			this.origin = new STPointF(this.origin.X, this.origin.Y - dlt);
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
			// Flips y because the world origin is at the top and AppKit's origin is at the bottom.
			CoreGraphics.CGPoint cGPoint = new CoreGraphics.CGPoint((float)(this.origin.X * ctx.xScale), (float)((c.WorldHeight - this.origin.Y - this.size.Height) * ctx.yScale));
			CoreGraphics.CGRect cGRect = new CoreGraphics.CGRect(cGPoint.X, cGPoint.Y, this.size.Width * ctx.xScale, this.size.Height * ctx.xScale);
			this.xScale = ctx.xScale;
			this.yScale = ctx.yScale;
            bool is_1kfs_seqno = TaxFormComponent.IsT1KFS ? this.ColumnName.Equals("SEQUENCE_NUMBER") : false;
            // The SEQUENCE_NUMBER column on T1KFS forms is the only field drawn without bold.
            AppKit.NSFont fnt = NSFontManager.SharedFontManager.FontWithFamily("Arial", is_1kfs_seqno ? NSFontTraitMask.Unbold : NSFontTraitMask.Bold, 2, defaultSize * ctx.xScale * 1.4f);
            // The control sits 10 units left of and 3 units below the filled input box.
            cGPoint = new CoreGraphics.CGPoint((float)(((float)this.origin.X - 10f) * ctx.xScale), (float)((c.WorldHeight - this.origin.Y - this.size.Height - 3f) * ctx.yScale));
			if (IsInput == true)
            {
                this.textField.Font = fnt;
                this.textField.TextColor = NSColor.Blue;
                c.context.SetFillColor(TaxFormMacDrawContext._inputColor);
                c.context.FillRect(cGRect);
                this.textField.SetFrameOrigin(cGPoint);
                this.textField.SetFrameSize(new CoreGraphics.CGSize(this.size.Width * ctx.xScale, this.size.Height * 1.3f * ctx.yScale));
			}
            else
            {
				AppKit.NSTextFieldCell textFieldCell = this.uiMatrix.Cells[0] as AppKit.NSTextFieldCell;
                textFieldCell.Font = fnt;
                this.uiMatrix.SetFrameOrigin(cGPoint);
                this.uiMatrix.SetFrameSize(new CoreGraphics.CGSize(this.size.Width * ctx.xScale, this.size.Height * 1.3f * ctx.yScale));
                this.uiMatrix.CellSize = new CoreGraphics.CGSize(this.size.Width * ctx.xScale, this.size.Height * 1.3f * ctx.yScale);
                // The field counts as empty when its strings match the initial values set in
                // InitComp.
                bool isEmpty = dollarStr.Equals(".")
                               && centsStr.Equals(".00");
				if (isEmpty && ComponentFieldType == FieldType.Linked) {
                    textFieldCell.TextColor = TaxFormMacDrawContext._lightBlueNSColor;
                }
                else if (isEmpty) {
                    textFieldCell.TextColor = NSColor.Gray;
                }
                else if (ComponentFieldType == FieldType.Linked)
                {
                    textFieldCell.TextColor = TaxFormMacDrawContext._blueNSColor;
                }
                else
                {
                    textFieldCell.TextColor = NSColor.Black;
                }
            }
		}

        private void set_txtfl_attr(TaxFormMacDrawContext drawContext, Foundation.NSMutableAttributedString attributedText, Foundation.NSRange range)
        {
            bool is_1kfs_seqno = TaxFormComponent.IsT1KFS ? this.ColumnName.Equals("SEQUENCE_NUMBER") : false;
            AppKit.NSFontTraitMask fmask = is_1kfs_seqno ? NSFontTraitMask.Unbold : NSFontTraitMask.Bold;
            AppKit.NSFont fnt = NSFontManager.SharedFontManager.FontWithFamily("Arial", fmask, 2, (float)defaultSize * drawContext.xScale * 1.4f);
            AppKit.NSMutableParagraphStyle center_para = new AppKit.NSMutableParagraphStyle();
            center_para.SetParagraphStyle(NSParagraphStyle.DefaultParagraphStyle);
            center_para.Alignment = AppKit.NSTextAlignment.Right;
            attributedText.AddAttribute(NSStringAttributeKey.Font, fnt, range);
            attributedText.AddAttribute(NSStringAttributeKey.ForegroundColor, NSColor.Black, range);
            attributedText.AddAttribute(NSStringAttributeKey.ParagraphStyle, center_para, range);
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
            // Empty amounts are left off paper.
            bool hideEmpty = dollarStr.Trim().Equals(".")
                           && centsStr.Trim().Equals(".00");
            if (hideEmpty)
            {
                return;
            }
            TaxFormMacDrawContext c = (TaxFormMacDrawContext)ctx;
			CoreGraphics.CGPoint cGPoint = new CoreGraphics.CGPoint((float)((this.origin.X - 12f) * ctx.xScale), (float)((c.WorldHeight - this.origin.Y - this.size.Height - 3f) * ctx.yScale));
            if (TaxFormComponent.IsT1KFS)
            {
                // On T1KFS forms this column is shifted 40 units right, not 12 left.
                if (this.ColumnName.Equals("ONE_TIME_PAYMENT"))
                {
					cGPoint = new CoreGraphics.CGPoint((float)((this.origin.X + 40f) * ctx.xScale), (float)((c.WorldHeight - this.origin.Y - this.size.Height - 3f) * ctx.yScale));
				}
            }
            float dlt_x_dollars = 0;
            if (_dollarsOnly)
            {
                // Dollars-only text moves 12 more units left.
                dlt_x_dollars = 12;
            }
            CoreGraphics.CGRect cGRect = new CoreGraphics.CGRect(cGPoint.X - dlt_x_dollars, cGPoint.Y, this.size.Width * ctx.xScale, this.size.Height * 1.3f * ctx.yScale);
			this.xScale = ctx.xScale;
			this.yScale = ctx.yScale;
            // Prints the text last built by amount_proc, so any separator choice made in PrePrint
            // appears only after a rebuild.
            string amountText = this.uiMatrix != null ? this.uiMatrix.Cells[0].StringValue : this.textField.StringValue;
            Foundation.NSMutableAttributedString attributedText = new Foundation.NSMutableAttributedString(amountText);
            Foundation.NSRange range = new Foundation.NSRange(0, amountText.Length);
            this.set_txtfl_attr(c, attributedText, range);
            attributedText.DrawString(cGRect);
            attributedText.Dispose();
        }
		
        public override void PrintToPdf(TaxFormDrawContext ctx, int x_off, int y_off)
        {
        }

        public override TaxFormComponent Clone()
        {
            TaxFormInputLine rt = new TaxFormInputLine();
			rt.origin = new STPointF(this.origin.X, this.origin.Y);
			rt.size = new STSize(this.size.Width, this.size.Height);
			rt.midle = this.midle;
			rt.TableName = this.TableName;
			rt.ColumnName = this.ColumnName;
			rt.ComponentFieldType = this.ComponentFieldType;
			// The amount is reloaded from the tax engine, not copied. Fields not set here keep the
			// constructor's defaults.
			rt.InitComp(this.origin);
			return rt;
        }
		public override bool GotFocus
		{
			get
			{
				return false;
			}
		}

		public override bool SupportsTab
        {
			get
			{
				return true;
			}
		}

		protected override STPoint StartPoint
		{
			get
			{
				return new STPoint((int)this.origin.X, (int)this.origin.Y);
			}
		}

		private void lost_focus()
		{
			set_amt();
		}

		private void got_focus()
		{
			// Shows a plain number for editing. 1250 appears as "1250" and 1250.5 as "1250.50",
			// with no group separators.
			textField.StringValue = string.Format(Math.Round(currentAmount) == currentAmount ? "{0:0}" : "{0:0.00}", currentAmount);
		}

		private void editing_ended(object sender, EventArgs e)
		{
			set_amt();
		}

		private void matrix_dblclick(object sender, EventArgs e)
		{
			GoToForm();
		}
	}
}
