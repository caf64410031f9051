/*
 * Shows a caller-supplied message in a read-only rich text box above two red warning lines, with
 * an icon and a close button loaded from resources. The constructor builds the controls first and
 * then replaces the placeholder text with the message. The close button only hides the form.
 */
namespace A
{

/// <summary>
/// Summary description for ND.
/// </summary>
public class ND : System.Windows.Forms.Form
{
    private System.Windows.Forms.RichTextBox messageTextBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label warningLabel;
    private System.Windows.Forms.Label secondWarningLabel;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.PictureBox iconPictureBox;
    private System.ComponentModel.Container components;

    public ND(string message)
    {
        //
        // Required for Windows form designer support
        //
        this.InitializeComponent();

        ShowInTaskbar = false;
        // This must come after InitializeComponent, which fills the box with placeholder text and
        // would otherwise overwrite the message.
        this.messageTextBox.Text = message;

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var componentResourceManager = new System.Resources.ResourceManager(typeof(ND));
        this.messageTextBox = new System.Windows.Forms.RichTextBox();
        titleLabel = new System.Windows.Forms.Label();
        warningLabel = new System.Windows.Forms.Label();
        secondWarningLabel = new System.Windows.Forms.Label();
        closeButton = new System.Windows.Forms.Button();
        iconPictureBox = new System.Windows.Forms.PictureBox();
        this.SuspendLayout();
        this.messageTextBox.Location = new System.Drawing.Point(16, 32);
        this.messageTextBox.Name = KE.K(529601);
        this.messageTextBox.ReadOnly = true;
        this.messageTextBox.Size = new System.Drawing.Size(512, 232);
        this.messageTextBox.TabIndex = 0;
        this.messageTextBox.Text = KE.K(529622);
        this.titleLabel.Location = new System.Drawing.Point(16, 16);
        this.titleLabel.Name = KE.K(12966);

        this.titleLabel.TabIndex = 1;
        this.titleLabel.Text = KE.K(529651);
        warningLabel.Font = new System.Drawing.Font(KE.K(12925), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        warningLabel.ForeColor = System.Drawing.Color.Red;
        warningLabel.Location = new System.Drawing.Point(48, 280);
        warningLabel.Name = KE.K(17442);

        warningLabel.Size = new System.Drawing.Size(480, 23);
        warningLabel.TabIndex = 2;
        warningLabel.Text = KE.K(529688);
        secondWarningLabel.Font = new System.Drawing.Font(KE.K(12925), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        secondWarningLabel.ForeColor = System.Drawing.Color.Red;
        secondWarningLabel.Location = new System.Drawing.Point(48, 304);
        secondWarningLabel.Name = KE.K(18042);

        secondWarningLabel.Size = new System.Drawing.Size(504, 23);
        secondWarningLabel.TabIndex = 3;
        secondWarningLabel.Text = KE.K(529801);
        closeButton.Location = new System.Drawing.Point(208, 336);
        closeButton.Name = KE.K(529935);
        closeButton.TabIndex = 4;
        closeButton.Text = KE.K(54349);
        closeButton.Click += new System.EventHandler(OnCloseClick);
        iconPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(KE.K(353854));
        iconPictureBox.Location = new System.Drawing.Point(8, 288);
        iconPictureBox.Name = KE.K(19418);
        iconPictureBox.Size = new System.Drawing.Size(32, 32);

        iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        iconPictureBox.TabIndex = 5;
        iconPictureBox.TabStop = false;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        ClientSize = new System.Drawing.Size(544, 373);
        this.Controls.Add(iconPictureBox);
        this.Controls.Add(closeButton);
        this.Controls.Add(secondWarningLabel);
        this.Controls.Add(warningLabel);
        this.Controls.Add(this.messageTextBox);
        this.Controls.Add(titleLabel);
        Icon = (System.Drawing.Icon)componentResourceManager.GetObject(KE.K(115583));
        Name = KE.K(529952);
        this.Text = KE.K(529999);
        this.ResumeLayout(false);
    }
    #region Windows Form Designer generated code

    private void OnCloseClick(object sender, System.EventArgs e)
    {
        // Hiding keeps the form undisposed, so whoever created it still owns disposing it.
        Hide();
    }
    #endregion
}
}
