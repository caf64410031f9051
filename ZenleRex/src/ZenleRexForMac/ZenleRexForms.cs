namespace ZenleRex.Forms
{
	/// <summary>
	/// One form of a return: optional forms are listed in TaxForms, loaded when the return holds them; changed
	/// marks a form added or removed there. Desc is the description in the forms' language.
	/// </summary>
	public class ZenleRexForm
	{
		public int id;
		public string name;
		public int row;
		public string[] formFiles;
		public string ShortDesc;
		public string Desc;
		public bool optional;
		public bool loaded;
		public bool changed;

		public ZenleRexForm(int id, string name, int row, string[] formFiles, string enDesc, string frDesc, bool optional)
		{
			this.id = id;
			this.name = name;
			this.row = row;
			this.formFiles = formFiles;
			ShortDesc = name;
			Desc = TaxEngine2021.TaxApplication.taxFormLanguage == TaxEngine2021.TaxFormLanguage.French ? frDesc : enDesc;
			this.optional = optional;
		}
	}

	/// <summary>
	/// The federal or the provincial forms of a return.
	/// </summary>
	public class ZenleRexForms
	{
		public ZenleRexForm[] AllForms;

		public ZenleRexForms(ZenleRexForm[] forms)
		{
			AllForms = forms;
		}
	}

	/// <summary>
	/// Quebec's forms: TaxForms lists only the first QC_MAX_PUB_FORMID, the published ones (all of them unless
	/// the set says fewer).
	/// </summary>
	public class ZenleRexQCForms : ZenleRexForms
	{
		public static int QC_MAX_PUB_FORMID;

		public ZenleRexQCForms(ZenleRexForm[] forms) : base(forms)
		{
			QC_MAX_PUB_FORMID = forms.Length;
		}
	}
}
