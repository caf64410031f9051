/*
 * Small window with a month calendar and a text box that mirrors the chosen date. Callers set or
 * read the date through B, raise the upper limit through W, and use N to see whether the user
 * cleared the text box. The Close button hides the window instead of disposing it, so the same
 * instance can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A {
  public class YCX : Form {
    private DateTime setMax;
	  private IContainer components;
    private System.Windows.Forms.Button Close;
    private System.Windows.Forms.MonthCalendar calendar;
    private System.Windows.Forms.TextBox dateList;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button Clear;

    public YCX() {
      InitializeComponent();
      // The upper limit is the later of this fixed date and the current time.
      setMax = new DateTime( 2023, 12, 31 );
      if ( DateTime.Now > setMax )
        setMax = DateTime.Now;
      calendar.MaxDate = setMax;
    }    
    
    public bool N {
      get { return string.IsNullOrEmpty( dateList.Text ); }
    }     

    /// <summary>
    /// Setting selects a single day and copies it into the text box. A date the calendar rejects,
    /// such as one past MaxDate, throws inside the try and leaves the earlier selection.
    /// </summary>
    public DateTime B {
      get { return calendar.SelectionStart; }
      set {
        try {
          calendar.SelectionStart = value;
          calendar.SelectionEnd = value;
          dateList.Text = calendar.SelectionStart.ToShortDateString();
        } catch (Exception) {
        }
      }
    }

    /// <summary>
    /// The new limit reaches the calendar only in YCX_Load, so set it before the form is first
    /// shown.
    /// </summary>
    public DateTime W {
      set { setMax = value; }
    }

    private void cncl_Click( object sender, EventArgs e ) {
      this.Hide();
    }

    private void YCX_Load( object sender, EventArgs e ) {			
			calendar.MaxDate = setMax;
			bool result = calendar.Focus();
			if ( TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH ) {
 			  Label1.Text = MHX.K( 3227 );
        Clear.Text = MHX.K( 3262 );
       }
    }

    private void clr_Click( object sender, EventArgs e ) {
      dateList.Text = "";
    }

    private void calendar_DateChanged( object sender, DateRangeEventArgs e ) {
      dateList.Text = calendar.SelectionStart.ToShortDateString();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.Close = new System.Windows.Forms.Button();
      this.calendar = new System.Windows.Forms.MonthCalendar();
      this.dateList = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.Clear = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Close
      // 
      this.Close.Location = new System.Drawing.Point( 87, 287 );
      this.Close.Name = MHX.K( 3293 );
      this.Close.Size = new System.Drawing.Size( 75, 23 );
      this.Close.TabIndex = 1;
      this.Close.Text = MHX.K( 3326 );
      this.Close.Click += new System.EventHandler( this.cncl_Click );
      // 
      // calendar
      // 
      this.calendar.Location = new System.Drawing.Point( 12, 25 );
      this.calendar.MaxDate = new System.DateTime( 2012, 12, 31, 0, 0, 0, 0 );
      this.calendar.MaxSelectionCount = 1;
      this.calendar.MinDate = new System.DateTime( 1900, 1, 1, 0, 0, 0, 0 );
      this.calendar.Name = MHX.K( 3331 );
      this.calendar.TabIndex = 2;
      this.calendar.TitleBackColor = System.Drawing.SystemColors.Highlight;
      this.calendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler( this.calendar_DateChanged );
      // 
      // dateList
      // 
      this.dateList.Location = new System.Drawing.Point( 117, 199 );
      this.dateList.Name = MHX.K( 3348 );
      this.dateList.Size = new System.Drawing.Size( 122, 20 );
      this.dateList.TabIndex = 4;
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point( 9, 202 );
      this.Label1.Name = MHX.K( 3377 );
      this.Label1.Size = new System.Drawing.Size( 76, 13 );
      this.Label1.TabIndex = 5;
      this.Label1.Text = MHX.K( 3390 );
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.Clear );
      this.groupBox1.Controls.Add( this.calendar );
      this.groupBox1.Controls.Add( this.Label1 );
      this.groupBox1.Controls.Add( this.dateList );
      this.groupBox1.Location = new System.Drawing.Point( 12, 12 );
      this.groupBox1.Name = MHX.K( 3419 );
      this.groupBox1.Size = new System.Drawing.Size( 257, 260 );
      this.groupBox1.TabIndex = 6;
      this.groupBox1.TabStop = false;
      // 
      // Clear
      // 
      this.Clear.Location = new System.Drawing.Point( 117, 225 );
      this.Clear.Name = MHX.K( 3438 );
      this.Clear.Size = new System.Drawing.Size( 122, 23 );
      this.Clear.TabIndex = 6;
      this.Clear.Text = MHX.K( 3471 );
      this.Clear.Click += new System.EventHandler( this.clr_Click );
      // 
      // YCX
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 281, 322 );
      this.Controls.Add( this.groupBox1 );
      this.Controls.Add( this.Close );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = MHX.K( 3500 );
      this.Text = MHX.K( 3521 );
      this.Load += new System.EventHandler( this.YCX_Load );
      this.groupBox1.ResumeLayout( false );
      this.groupBox1.PerformLayout();
      this.ResumeLayout( false );
    }
    #endregion
  }
}
