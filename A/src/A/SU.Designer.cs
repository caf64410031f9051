namespace A
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Windows.Forms;
  public class SU:Form
  {
    public SU(){InitializeComponent();firstAmount=0.0;secondAmount=0.0;}
    public SU(double firstAmount,double secondAmount,SeriousBit.Licensing.SerialsManager manager){InitializeComponent();this.firstAmount=firstAmount;this.secondAmount=secondAmount;SU.serialsManager=manager;}
    private void paymentHelpLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e){if(TaxApplication.taxFormLanguage==TaxFormLanguage.French)Help.ShowHelp(this,KE.K(27370));else Help.ShowHelp(this,KE.K(27453));}
    private void paymentLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e){if(TaxApplication.taxFormLanguage==TaxFormLanguage.French)Help.ShowHelp(this,KE.K(27540));else Help.ShowHelp(this,KE.K(27633));}
    private void onlineHelpLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e){if(TaxApplication.taxFormLanguage==TaxFormLanguage.French)Help.ShowHelp(this,KE.K(27742));else Help.ShowHelp(this,KE.K(27827));}
    private static bool IsPrimaryLanguage{get{return TaxApplication.taxFormLanguage==TaxFormLanguage.French;}}
    private void SU_Load(object sender,EventArgs e)
    {
        bottomBar.P=true;
        if(TaxApplication.taxFormLanguage==TaxFormLanguage.French)
        {
            this.priceLabel.Text=string.Format(KE.K(27916),this.secondAmount,this.firstAmount);
            this.introGroupBox.Text=this.introGroupBox.Text.Replace(KE.K(28174),KE.K(28183));
            this.paymentGroupBox.Text=this.paymentGroupBox.Text.Replace(KE.K(28174),KE.K(28183));
            this.onlineGroupBox.Text=this.onlineGroupBox.Text.Replace(KE.K(28174),KE.K(28183));
            this.paymentLabel.Text=this.paymentLabel.Text.Replace(KE.K(28174),KE.K(28183));
            this.bankLabel.Text=this.bankLabel.Text.Replace(KE.K(28174),KE.K(28183));
        }
        else
        {
           this.priceLabel.Text=string.Format(KE.K(28192),this.secondAmount,this.firstAmount);
           this.introGroupBox.Text=KE.K(28452);
           this.introLabel.Text=KE.K(28503);
           this.paymentGroupBox.Text=KE.K(28929);
           this.paymentLabel.Text=KE.K(29006);
           this.paymentHelpLink.Text=KE.K(29184);
           this.bankLabel.Text=KE.K(29309);
           this.paymentLink.Text=KE.K(29517);
           this.noteLabel.Text=KE.K(29739);
           this.onlineGroupBox.Text=KE.K(29854);
           this.onlineHelpLink.Text=KE.K(29917);
           this.onlinePaymentButton.Text=KE.K(30109);
        }
    }
    private void onlinePaymentButton_Click(object sender,EventArgs e)
    {
      PaymentSession session=new PaymentSession();
      session.completed=false;
      session.worker=new BackgroundWorker();
      session.dialog=new JX(false);
      session.dialog.V+=new JX.NX(session.OnCancel);
      session.worker.WorkerReportsProgress=true;
      session.worker.WorkerSupportsCancellation=true;
      session.worker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(session.OnCompleted);
      session.worker.DoWork+=new DoWorkEventHandler(session.OnDoWork);
      session.worker.ProgressChanged+=new ProgressChangedEventHandler(session.OnProgressChanged);
      session.worker.RunWorkerAsync();
      session.dialog.P=IsPrimaryLanguage?KE.K(30306):KE.K(30241);
      session.dialog.ShowDialog(this);
      if(session.completed)Hide();
    }
    private sealed class PaymentSession
    {
      public JX dialog;
      public BackgroundWorker worker;
      public bool completed;
      public void OnCancel()
      {
        this.dialog.C=KE.K(48132);
        this.worker.CancelAsync();
        this.dialog.S=IsPrimaryLanguage?KE.K(663601):KE.K(663482);
      }
      public void OnCompleted(object sender,RunWorkerCompletedEventArgs e)
      {
        if(this.dialog.C.Equals(KE.K(48132)))return;
        this.dialog.C=KE.K(231476);
        this.dialog.S=IsPrimaryLanguage?KE.K(663838):KE.K(663704);
        this.completed=true;
      }
      public void OnDoWork(object sender,DoWorkEventArgs e){UZ(this.worker);}
      public void OnProgressChanged(object sender,ProgressChangedEventArgs e)
      {
        this.dialog.S=e.UserState.ToString();
        if(e.ProgressPercentage==10)this.dialog.C=KE.K(48132);
      }
    }
    public static void UZ(BackgroundWorker worker)
    {
      try
      {
        string requestId="";
        worker.ReportProgress(1,IsPrimaryLanguage?KE.K(30609):KE.K(30375));
        if(Q.W(out requestId).Length!=0)
          worker.ReportProgress(10,IsPrimaryLanguage?KE.K(31033):KE.K(30821));
        else
        {
           Process.Start(string.Format(KE.K(31205),IsPrimaryLanguage?KE.K(31323):KE.K(31318),requestId));
           for(int i=0;i<120;++i)
           {
            if(worker.CancellationPending)return;
            System.Threading.Thread.Sleep(5000);
            if(i<5)continue;
            string status=Q.D(SU.serialsManager,requestId);
            if(!status.Equals(KE.K(21370)))
            {
                if(status.Equals(""))return;
                worker.ReportProgress(10,(IsPrimaryLanguage?KE.K(31403):KE.K(31328))+status);
                return;
            }
           }
        }
      }
      catch(Exception ex){worker.ReportProgress(10,(IsPrimaryLanguage?KE.K(31509):KE.K(31458))+ex.Message);}
    }
    private double firstAmount,secondAmount;
    private static SeriousBit.Licensing.SerialsManager serialsManager;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox introGroupBox;
    private System.Windows.Forms.Label introLabel;
    private System.Windows.Forms.GroupBox paymentGroupBox;
    private System.Windows.Forms.Label paymentLabel;
    private System.Windows.Forms.Label noteLabel;
    private System.Windows.Forms.LinkLabel paymentLink;
    private System.Windows.Forms.Label bankLabel;
    private System.Windows.Forms.LinkLabel paymentHelpLink;
    private System.Windows.Forms.GroupBox onlineGroupBox;
    private System.Windows.Forms.LinkLabel onlineHelpLink;
    private L bottomBar;
    private System.Windows.Forms.Label priceLabel;
    private System.Windows.Forms.Button onlinePaymentButton;
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(this.components!=null)this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.introGroupBox=new System.Windows.Forms.GroupBox();
      this.introLabel=new System.Windows.Forms.Label();
      this.paymentGroupBox=new System.Windows.Forms.GroupBox();
      this.noteLabel=new System.Windows.Forms.Label();
      this.paymentLink=new System.Windows.Forms.LinkLabel();
      this.bankLabel=new System.Windows.Forms.Label();
      this.paymentHelpLink=new System.Windows.Forms.LinkLabel();
      this.paymentLabel=new System.Windows.Forms.Label();
      this.onlineGroupBox=new System.Windows.Forms.GroupBox();
      this.onlinePaymentButton=new System.Windows.Forms.Button();
      this.onlineHelpLink=new System.Windows.Forms.LinkLabel();
      this.bottomBar=new A.L();
      this.priceLabel = new System.Windows.Forms.Label();
      this.introGroupBox.SuspendLayout();
      this.paymentGroupBox.SuspendLayout();
      this.onlineGroupBox.SuspendLayout();
      this.SuspendLayout();
      //
      // introGroupBox
      //
      this.introGroupBox.Controls.Add(this.introLabel);
      this.introGroupBox.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.introGroupBox.Location = new System.Drawing.Point(12, 89);
      this.introGroupBox.Name = KE.K(6166);
      this.introGroupBox.Size = new System.Drawing.Size(816, 80);
      this.introGroupBox.TabIndex = 0;
      this.introGroupBox.TabStop = false;
      this.introGroupBox.Text = KE.K(31554);
      //
      // introLabel
      //
      this.introLabel.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.introLabel.Location = new System.Drawing.Point(6, 20);
      this.introLabel.Name = KE.K(12966);
      this.introLabel.Size = new System.Drawing.Size(804, 48);
      this.introLabel.TabIndex = 0;
      this.introLabel.Text = KE.K(31625);
      //
      // paymentGroupBox
      //
      this.paymentGroupBox.Controls.Add(this.noteLabel);
      this.paymentGroupBox.Controls.Add(this.paymentLink);
      this.paymentGroupBox.Controls.Add(this.bankLabel);
      this.paymentGroupBox.Controls.Add(this.paymentHelpLink);
      this.paymentGroupBox.Controls.Add(this.paymentLabel);
      this.paymentGroupBox.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.paymentGroupBox.Location = new System.Drawing.Point(12, 185);
      this.paymentGroupBox.Name = KE.K(13309);
      this.paymentGroupBox.Size = new System.Drawing.Size(816, 173);
      this.paymentGroupBox.TabIndex = 2;
      this.paymentGroupBox.TabStop = false;
      this.paymentGroupBox.Text = KE.K(32011);
      //
      // noteLabel
      //
      this.noteLabel.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.noteLabel.Location = new System.Drawing.Point(6, 140);
      this.noteLabel.Name = KE.K(17921);
      this.noteLabel.Size = new System.Drawing.Size(753, 22);
      this.noteLabel.TabIndex = 5;
      this.noteLabel.Text = KE.K(32084);
      //
      // paymentLink
      //
      this.paymentLink.AutoSize = true;
      this.paymentLink.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.paymentLink.Location = new System.Drawing.Point(6, 105);
      this.paymentLink.Name = KE.K(32181);
      this.paymentLink.Size = new System.Drawing.Size(628, 36);
      this.paymentLink.TabIndex = 4;
      this.paymentLink.TabStop = true;
      this.paymentLink.Text = KE.K(32202);
      this.paymentLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.paymentLink_LinkClicked);
      //
      // bankLabel
      //
      this.bankLabel.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bankLabel.Location = new System.Drawing.Point(6, 83);
      this.bankLabel.Name = KE.K(17442);
      this.bankLabel.Size = new System.Drawing.Size(804, 22);
      this.bankLabel.TabIndex = 3;
      this.bankLabel.Text = KE.K(32400);
      //
      // paymentHelpLink
      //
      this.paymentHelpLink.AutoSize = true;
      this.paymentHelpLink.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.paymentHelpLink.Location = new System.Drawing.Point(6, 47);
      this.paymentHelpLink.Name = KE.K(32588);
      this.paymentHelpLink.Size = new System.Drawing.Size(362, 18);
      this.paymentHelpLink.TabIndex = 2;
      this.paymentHelpLink.TabStop = true;
      this.paymentHelpLink.Text = KE.K(32609);
      this.paymentHelpLink.LinkClicked+=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.paymentHelpLink_LinkClicked);
      //
      // paymentLabel
      //
      this.paymentLabel.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.paymentLabel.Location = new System.Drawing.Point(6,25);
      this.paymentLabel.Name = KE.K(18042);
      this.paymentLabel.Size = new System.Drawing.Size(804, 22);
      this.paymentLabel.TabIndex = 1;
      this.paymentLabel.Text = KE.K(32718);
      //
      // onlineGroupBox
      //
      this.onlineGroupBox.Controls.Add(this.onlinePaymentButton);
      this.onlineGroupBox.Controls.Add(this.onlineHelpLink);
      this.onlineGroupBox.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.onlineGroupBox.Location = new System.Drawing.Point(12, 364);
      this.onlineGroupBox.Name = KE.K(13523);
      this.onlineGroupBox.Size = new System.Drawing.Size(816, 92);
      this.onlineGroupBox.TabIndex = 3;
      this.onlineGroupBox.TabStop = false;
      this.onlineGroupBox.Text = KE.K(32898);
      //
      // onlinePaymentButton
      //
      this.onlinePaymentButton.Font = new System.Drawing.Font(KE.K(12925), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.onlinePaymentButton.ForeColor = System.Drawing.Color.Blue;
      this.onlinePaymentButton.Location = new System.Drawing.Point(9, 50);
      this.onlinePaymentButton.Name = KE.K(32959);
      this.onlinePaymentButton.Size = new System.Drawing.Size(733, 36);
      this.onlinePaymentButton.TabIndex = 6;
      this.onlinePaymentButton.Text = KE.K(33000);
      this.onlinePaymentButton.UseVisualStyleBackColor = true;
      this.onlinePaymentButton.Click+=new System.EventHandler(onlinePaymentButton_Click);
      //
      // onlineHelpLink
      //
      this.onlineHelpLink.AutoSize = true;
      this.onlineHelpLink.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.onlineHelpLink.Location = new System.Drawing.Point(6, 20);
      this.onlineHelpLink.Name = KE.K(33123);
      this.onlineHelpLink.Size = new System.Drawing.Size(587, 18);
      this.onlineHelpLink.TabIndex = 5;
      this.onlineHelpLink.TabStop = true;
      this.onlineHelpLink.Text = KE.K(33144);
      this.onlineHelpLink.LinkClicked+=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onlineHelpLink_LinkClicked);
      //
      // bottomBar
      //
      this.bottomBar.BackColor = System.Drawing.Color.DeepSkyBlue;
      this.bottomBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bottomBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.bottomBar.Location = new System.Drawing.Point(0, 462);
      this.bottomBar.Name = KE.K(6283);
      this.bottomBar.Size = new System.Drawing.Size(841, 46);
      this.bottomBar.TabIndex = 4;
      //
      // priceLabel
      //
      this.priceLabel.Font = new System.Drawing.Font(KE.K(12925), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.priceLabel.Location = new System.Drawing.Point(12, 22);
      this.priceLabel.Name = KE.K(33318);
      this.priceLabel.Size = new System.Drawing.Size(816, 46);
      this.priceLabel.TabIndex = 5;
      this.priceLabel.Text = KE.K(27916);
      this.priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // SU
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(841, 508);
      this.Controls.Add(this.priceLabel);
      this.Controls.Add(this.bottomBar);
      this.Controls.Add(this.onlineGroupBox);
      this.Controls.Add(this.paymentGroupBox);
      this.Controls.Add(this.introGroupBox);
      this.Name = KE.K(33339);
      this.Text = KE.K(33374);
      this.Load+=new System.EventHandler(SU_Load);
      this.introGroupBox.ResumeLayout(false);
      this.paymentGroupBox.ResumeLayout(false);
      this.paymentGroupBox.PerformLayout();
      this.onlineGroupBox.ResumeLayout(false);
      this.onlineGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
