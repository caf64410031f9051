using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A filing prompt of the wizard (QQ.PagesAndNetfile WL, one per 006 NetfilePrompt): its message (name). A prompt with a
	/// category asks yes or no and writes the answer to the return at (title, source); one with a form name
	/// (title) and no category offers to go to that form (O with the form's name). XZ: answered, or nothing to answer.
	/// </summary>
	public class OJ : UserControl, WLM
	{
		private TaxEngineManager data;
		private string table, column;
		private Label messageLabel = new Label(), commentLabel = new Label();
		private RadioButton yesRadio = new RadioButton(), noRadio = new RadioButton();
		public event NLM T;
		public event JLM O;

		public OJ(TaxEngineManager data, string name, string title, string source, int line)
		{
			this.data = data;
			Build(name);
			if (!string.IsNullOrEmpty(title))
			{
				LinkLabel formLink = new LinkLabel();
				formLink.Text = title;
				formLink.SetBounds(4, 44, 300, 20);
				formLink.LinkClicked += (sender, e) => O?.Invoke(this, title);
				Controls.Add(formLink);
			}
		}

		public OJ(TaxEngineManager data, string name, string title, string source, string category, string categoryCodes)
		{
			this.data = data;
			table = title;
			column = source;
			Build(name);
			yesRadio.Text = KE.K(27363);
			noRadio.Text = KE.K(33599);
			yesRadio.SetBounds(4, 44, 80, 20);
			noRadio.SetBounds(90, 44, 80, 20);
			yesRadio.CheckedChanged += new EventHandler(OnAnswer);
			noRadio.CheckedChanged += new EventHandler(OnAnswer);
			Controls.AddRange(new Control[] { yesRadio, noRadio });
		}

		private void Build(string name)
		{
			Height = 70;
			messageLabel.SetBounds(4, 4, 600, 40);
			messageLabel.Text = name;
			commentLabel.SetBounds(180, 44, 420, 20);
			Controls.AddRange(new Control[] { messageLabel, commentLabel });
		}

		public string TZ
		{
			get { return commentLabel.Text; }
			set { commentLabel.Text = value; }
		}

		private void OnAnswer(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			data.SetData(table, column, yesRadio.Checked ? "Y" : "N");
			T?.Invoke(this);
		}

		public bool XZ()
		{
			return column == null || yesRadio.Checked || noRadio.Checked;
		}
	}
}
