using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The credentials step of the Québec tax-file wizard (OX): K the birth date as eight digits (year, month, day:
	/// CX.U puts its separators in), A the password. E lets the wizard go on only when both are given.
	/// </summary>
	public class HX : UserControl
	{
		private TextBox birthDateTextBox = new TextBox();
		private TextBox passwordTextBox = new TextBox();

		public HX()
		{
			birthDateTextBox.SetBounds(16, 16, 120, 20);
			birthDateTextBox.MaxLength = 8;
			passwordTextBox.SetBounds(16, 48, 160, 20);
			passwordTextBox.UseSystemPasswordChar = true;
			Controls.AddRange(new Control[] { birthDateTextBox, passwordTextBox });
		}

		public string K { get { return birthDateTextBox.Text; } set { birthDateTextBox.Text = value; } }
		public string A { get { return passwordTextBox.Text; } set { passwordTextBox.Text = value; } }

		public bool E()
		{
			long digits;
			return K.Length == 8 && long.TryParse(K, out digits) && A.Length > 0;
		}
	}
}
