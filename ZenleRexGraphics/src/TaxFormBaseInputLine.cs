using System;
using System.Globalization;
using AppKit;
using CoreGraphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// How a field stands to the return's data: Linked fields show a value kept on another form (LinkedForm).
	/// </summary>
	public enum FieldType
	{
		Normal,
		Linked,
		NotSupported
	}

	/// <summary>
	/// A component shown by a control of its own (WinForm) on the page.
	/// </summary>
	public abstract class TaxFormWinFormComponent : TaxFormComponent
	{
		public abstract Object WinForm { get; }

		/// <summary>Whole dollars with the culture's group separator: 1234 gives "1,234".</summary>
		public static string IntToString(int val)
		{
			return val.ToString("N0", NumberFormatInfo.CurrentInfo);
		}
	}

	/// <summary>
	/// Amount field of a page: column ColumnName of table TableName in the current return, shown as dollars
	/// and cents. IsInput fields take typing; the others only show the value.
	/// </summary>
	public abstract class TaxFormBaseInputLine : TaxFormWinFormComponent
	{
		public string TableName = "";
		public string ColumnName = "";
		public string LinkedForm = "";
		public bool IsInput = true;
		public FieldType ComponentFieldType;
		protected STPointF origin;
		protected STSize size;
		protected int midle;
		protected string componentName = "";
		protected float xScale, yScale;
		protected double amount, currentAmount;
		protected bool canBeNegative, isQC, isT1135, noDecimalPrecision, notLinkedToDb, _dollarsOnly;
		protected string dollarStr = ".", centsStr = ".00";
		protected float defaultSize = 8f;
		protected float QCdefaultSize = 7f;
		protected TaxFormLanguage _currentLG;

		protected TaxEngineManager CurrentTaxEngineMgr
		{
			get { return TaxApplication.CurrentEngineManager; }
		}

		protected abstract void InitComp(STPointF p1);

		/// <summary>Writes the value into the return.</summary>
		public virtual void SetValue(Object val)
		{
			CurrentTaxEngineMgr.SetData(TableName, ColumnName, val);
		}

		public Object GetValue()
		{
			return CurrentTaxEngineMgr.GetData(TableName, ColumnName);
		}

		/// <summary>Shows the form the value is kept on.</summary>
		public void GoToForm()
		{
			TaxApplication.GotoForm(this, LinkedForm);
		}

		public virtual void PrePrint(TaxFormDrawContext drwCtx)
		{
		}

		public abstract void Dispose();
		public abstract string ComponentName { get; set; }
		public abstract bool Within(STPoint pt1, STPoint pt2);
		public abstract void PlusWidth();
		public abstract void MinusWidth();
		public abstract void PlusX(float dlt);
		public abstract void MinusX(float dlt);
		public abstract void PlusY(float dlt);
		public abstract void MinusY(float dlt);
		public abstract bool GotFocus { get; }
		public abstract bool SupportsTab { get; }
		protected abstract STPoint StartPoint { get; }
	}

	/// <summary>
	/// Text field that tells when it takes and loses the keyboard focus.
	/// </summary>
	public class CustomTextField : NSTextField
	{
		public delegate void LostFocus();

		public event LostFocus ProcessLostFocus;
		public event LostFocus ProcessGotFocus;

		public CustomTextField(CGRect frameRect) : base(frameRect)
		{
		}

		public override bool BecomeFirstResponder()
		{
			if (ProcessGotFocus != null)
				ProcessGotFocus();
			return base.BecomeFirstResponder();
		}

		public override bool ResignFirstResponder()
		{
			if (ProcessLostFocus != null)
				ProcessLostFocus();
			return base.ResignFirstResponder();
		}
	}
}
