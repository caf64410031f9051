/*
 * Drives the later pages of a wizard that checks a return for electronic filing, generates the
 * filing output, submits it and closes. It does this through page-entry, Next, Back and Finish
 * handlers on the wizard O. ZQ sorts the return toward one of several pages by storing a page
 * index in B and setting L, and IQ, the Next handler, then jumps there. VL uses W to route Back
 * around pages that had nothing to show. NQ builds the output into T and then calls JQ. Q is
 * shared by ZQ, NQ, TQ, ZL and ML: it marks that ProcessNetfileOnlyLines has run and its matching
 * PostProcessNetfile has not.
 */
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine2021;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;

namespace A
{
  public partial class QQ : System.Windows.Forms.Form, LLM
  {

    /// <summary>
    /// Shows a notice only when KX becomes checked, but it always enables Next and stores the
    /// checkbox state as one of two engine values.
    /// </summary>
    private void OG(object sender, EventArgs e)
    {
      if (KX.Checked)
      {
        var dresult = System.Windows.Forms.MessageBox.Show(this, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(363102) + 2023.ToString() + KE.K(363338) : KE.K(362706) + 2023.ToString() + KE.K(362862), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }

      O.EnableNextButton = WizardControl.Status.Yes;
      Z.SetData(KE.K(116), KE.K(363590), KX.Checked ? KE.K(27363) : KE.K(130888));
    }

    private void PG(object sender, EventArgs e)
    {
      ZN(null, null);
      DJ(null, null);
    }

    private void CG(object sender, LinkLabelLinkClickedEventArgs e) => Help.ShowHelp(this, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(221491) : KE.K(221757));

    /// <summary>
    /// Sets up the page's texts. V disables HA, and the language picks strings; the placeholder in
    /// VX gets the year, and the one in EX gets the part of KG after its last KE.K(193498).
    /// </summary>
    private void SG(object sender, EventArgs e)
    {
      if (V)
      {
        HA.Enabled = false;
        if (TaxApplication.taxFormLanguage == TaxFormLanguage.DEFAULT)
          HA.Text = KE.K(363599);
        else
          HA.Text = KE.K(363909);
      }
      else if (TaxApplication.taxFormLanguage == TaxFormLanguage.NET)
        HA.Text = KE.K(364265);
      if (TaxApplication.taxFormLanguage == TaxFormLanguage.NET)
      {
        EZ.Text = KE.K(364344);
        DG();
      }
      else
      {
        KU.Text = KE.K(364482);
        TF.Text = KE.K(364575) + Convert.ToString(2021) + KE.K(364614);
      }
      VX.Text = VX.Text.Replace(KE.K(364768), Convert.ToString(2023));
      if (JG)
      {
        O.Title = Text = TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(364804) : KE.K(364777);
        CM.Visible = false;
      }
      // If KG has no KE.K(193498), LastIndexOf gives -1 and the whole of KG is used.
      string str = KG.Substring(KG.LastIndexOf(KE.K(193498)) + 1);
      EX.Text = EX.Text.Replace(KE.K(364851), str);
      O.ShowFinishButton = WizardControl.Status.No;
    }

    private void HG(object sender, LinkLabelLinkClickedEventArgs e) => Help.ShowHelp(this, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(364870) : KE.K(364921));

    private void EG(WizardPage page, WizardControl wizard)
    {
    }

    /// <summary>
    /// -1 matches no page index, so none of VL's W branches apply when Back is pressed from the
    /// next page.
    /// </summary>
    private void RG(WizardPage page, WizardControl wizard) => W = -1;

    /// <summary>
    /// Any earlier list is removed first, so calling this again does not stack controls. The list
    /// is 10 pixels narrower than the panel before docking fills it.
    /// </summary>
    private void VQ(Panel panel, StringCollection items)
    {
      panel.Controls.Clear();
      XJ xj = new XJ();
      xj.Size = new Size(panel.Size.Width - 10, panel.Size.Height);
      xj.K(items);
      xj.Dock = DockStyle.Fill;
      panel.Controls.Add(xj);
    }

    /// <summary>
    /// Runs when the eligibility page is left. It decides the next page and leaves it in B with L
    /// set, so IQ can jump there. Eligibility problems lead to P and validation errors to C.
    /// Prompts lead to NK, warnings to S, and anything else to FK. The first non-empty list in that
    /// order wins.
    /// </summary>
    private void ZQ(object sender, EventArgs e)
    {
      // The radio choice is stored before branching, so AQ can restore it when the page is shown
      // again.
      if (UZ.Checked)
        Z.SetData(KE.K(72), KE.K(364970), KE.K(27363));
      else
        Z.SetData(KE.K(72), KE.K(364970), KE.K(33599));
      if (UZ.Checked)
      {
        int num = K.Add(BZM.L(MSGID.OptionNotAvailable));
      }
      else
      {
        // The second argument is false here; UX chooses between the two output kinds.
        K = LM.EligibleForNetfile(UX, false);
        if (K.Count != 0)
        {
          B = O.WizardPages.IndexOf(P);
          L = true;
        }
        else
        {
          // TaxProcessor.SkipWITBTest is raised only around ZVZ, and only when XG is false. It is cleared right after
          // the call.
          if (!XG)
            TaxProcessor.SkipWITBTest = true;
          // Warnings are gathered before ProcessNetfileOnlyLines runs. Prompts and validation are
          // gathered after it.
          M = LM.GetNetfileWarnings();
          TaxProcessor.SkipWITBTest = false;
          Z.ErrorChecking = true;
          // UVZ is always called with Z.ErrorChecking set to true. Q records that UVZ has run and WVZ has not
          // yet followed. Every exit path checks Q, so WVZ runs at most once for each UVZ.
          LM.ProcessNetfileOnlyLines();
          U = LM.GetNetfilePrompts();
          Q = true;
          Z.ErrorChecking = false;
          A = LM.ValidateForNetfile(UX);
          if (A.Count != 0)
          {
            B = O.WizardPages.IndexOf(C);
            L = true;
          }
          else if (U.Count != 0)
          {
            B = O.WizardPages.IndexOf(NK);
            L = true;
            // Prompts lead to the NK page, where the user edits data. The pending processing is
            // closed now, and Q is cleared, so NQ will run ProcessNetfileOnlyLines again before
            // generating.
            Z.ErrorChecking = true;
            LM.PostProcessNetfile();
            Z.ErrorChecking = false;
            Q = false;
          }
          else if (M.Count != 0)
          {
            B = O.WizardPages.IndexOf(S);
            L = true;
          }
          else
          {
            B = O.WizardPages.IndexOf(FK);
            L = true;
          }
        }
      }
    }

    /// <summary>
    /// Picks one of four rich-text resources by language and by UX, then loads it into TA. The
    /// resource name is the assembly name, then KE.K(652), then the chosen name. If the resource
    /// cannot be loaded, the exception is caught and TA keeps its current text.
    /// </summary>
    private void KQ()
    {
      try
      {
        string str = KE.K(364989);
        if (TaxApplication.taxFormLanguage == TaxFormLanguage.NET)
        {
          str = KE.K(365020);
        }
        if (UX)
        {
          str = KE.K(365051);
          if (TaxApplication.taxFormLanguage == TaxFormLanguage.NET)
            str = KE.K(365088);
        }
        Assembly executingAssembly = Assembly.GetExecutingAssembly();
        string name = executingAssembly.GetName().Name;
        Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name + KE.K(652) + str);
        TA.LoadFile(manifestResourceStream, RichTextBoxStreamType.RichText);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// KQ runs first because UX, set by ZN, decides which text is loaded. The radios then show the
    /// stored choice; any value other than KE.K(27363) selects MZ.
    /// </summary>
    private void AQ(object sender, EventArgs e)
    {
      KQ();
      if (Z.GetData(KE.K(72), KE.K(364970)).Equals(KE.K(27363)))
      {
        UZ.Checked = true;
        MZ.Checked = false;
      }
      else
      {
        UZ.Checked = false;
        MZ.Checked = true;
      }
    }

    /// <summary>
    /// Lists the eligibility problems found by ZQ. Back and Cancel are hidden, so the only way on
    /// is Next, which UQ sends to VK.
    /// </summary>
    private void MQ(object sender, EventArgs e)
    {
      VQ(WA, K);
      O.ShowBackButton = WizardControl.Status.No;
      O.ShowCancelButton = WizardControl.Status.No;
    }

    private void UQ(object sender, EventArgs e)
    {
      B = O.WizardPages.IndexOf(VK);
      L = true;
    }

    /// <summary>
    /// Same pattern as MQ, for the validation errors in A; XQ sends Next to VK.
    /// </summary>
    private void FQ(object sender, EventArgs e)
    {
      VQ(DA, A);
      O.ShowBackButton = WizardControl.Status.No;
      O.ShowCancelButton = WizardControl.Status.No;
    }

    private void XQ(object sender, EventArgs e)
    {
      B = O.WizardPages.IndexOf(VK);
      L = true;
    }

    private void GQ(object sender, EventArgs e) => VQ(BA, M);

    /// <summary>
    /// Remembers that the user reached S, so VL can skip empty pages when Back is pressed from the
    /// next page.
    /// </summary>
    private void t(object sender, EventArgs e) => W = O.WizardPages.IndexOf(S);

    /// <summary>
    /// Progress callback for the generators. The bar wraps rather than stopping. With Step 10 and
    /// range 0 to 100, a Value of 100 resets to 0 and then steps to 10, so long runs keep moving.
    /// </summary>
    public void WG()
    {
      if (MK.Value == MK.Maximum)
        MK.Value = MK.Minimum;
      MK.PerformStep();
    }

    private void LQ(object sender, EventArgs e) => W = O.WizardPages.IndexOf(FK);

    /// <summary>
    /// Runs on entering the generation page. It returns early when GG or HM is set, so the output
    /// is not rebuilt once it is done.
    /// </summary>
    private void NQ(object sender, EventArgs e)
    {
      if (GG || HM.Checked)
        return;
      MG = TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(365206) : KE.K(365125);
      SM.Visible = !HA.Checked;
      O.ShowBackButton = WizardControl.Status.No;
      O.ShowCancelButton = WizardControl.Status.No;
      O.ShowFinishButton = WizardControl.Status.No;
      if (!HA.Checked)
        HM.Checked = false;
      MK.Step = 10;
      MK.Maximum = 100;
      MK.Minimum = 0;
      MK.PerformStep();
      try
      {
        // If ZQ already closed the processing (the prompts path), or never ran it,
        // ProcessNetfileOnlyLines runs here so generation sees its results.
        if (!Q)
        {
          Z.ErrorChecking = true;
          LM.ProcessNetfileOnlyLines();
          Q = true;
          Z.ErrorChecking = false;
        }
        if (UX)
        {
          // In XML mode the document is serialized into T through a StringWriter, and saved to
          // XK.Text as a separate copy only when FX is checked.
          XmlDocument xmlDocument = LM.GenQCNetFile(new NetfileProgress(WG), false, JG);
          using (StringWriter stringWriter = new StringWriter())
          {
            using (XmlWriter xmlWriter = XmlWriter.Create((TextWriter)stringWriter))
            {
              xmlDocument.WriteTo(xmlWriter);
              xmlWriter.Flush();
              T = stringWriter.GetStringBuilder().ToString();
            }
          }
          if (FX.Checked)
          {
            XmlTextWriter xmlTextWriter = new XmlTextWriter(XK.Text, Encoding.UTF8);
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.Indentation = 0;
            xmlDocument.Save((XmlWriter)xmlTextWriter);
            xmlTextWriter.Flush();
            xmlTextWriter.Close();

          }
        }
        else
        {
          // JG selects the refile generator instead of the normal one. Both report progress
          // through WG.
          T = JG ? LM.GenRefile(new NetfileProgress(WG)) : LM.GenNetFile(new NetfileProgress(WG));
          if (FX.Checked)
          {
            // The text form is written with the encoding named by TaxFormProcessor.ENCODING. FileMode.Create replaces
            // any existing file.
            StreamWriter streamWriter = new StreamWriter((Stream)new FileStream(XK.Text, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.GetEncoding(TaxFormProcessor.ENCODING));
            streamWriter.Write(T);
            streamWriter.Flush();
            streamWriter.Close();
          }
        }
        // The YX text is stored with every KE.K(19719) removed. That is the same form EQ checks
        // for length 8.
        Z.SetData(KE.K(116), KE.K(116587), YX.Text.Replace(KE.K(19719), ""));
        Z.ErrorChecking = true;
        LM.PostProcessNetfile();
        Q = false;
        Z.ErrorChecking = false;
      }
      catch (Exception ex1)
      {
        // Z.ErrorChecking is reset because the failure may happen while it is still true. The wizard is then
        // reduced to a Finish button and redirected to VK.
        Z.ErrorChecking = false;
        O.ShowFinishButton = WizardControl.Status.Yes;
        O.ShowBackButton = WizardControl.Status.No;
        O.ShowCancelButton = WizardControl.Status.No;
        O.ShowNextButton = WizardControl.Status.No;
        AK.Controls.Clear();
        AK.Controls.Add(new CG());
        Exception ex2 = ex1;
        string str = ex2.Message;
        // Messages with the KE.K(365287) prefix have that prefix and KE.K(365306) removed, then
        // are shown in a BL dialog. Other errors are shown in a message box with each inner
        // exception's message appended after KE.K(38596).
        if (str.StartsWith(KE.K(365287)))
        {
          str = str.Replace(KE.K(365287), "");
          str = str.Replace(KE.K(365306), "");
          BL bl = new BL(str);
          var dresult = bl.ShowDialog(this);
          bl.Dispose();
        }
        else
        {
          while (ex2.InnerException != null)
          {
            ex2 = ex2.InnerException;
            str += KE.K(38596);
            str += ex2.Message;
          }
          var dresult = System.Windows.Forms.MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, str), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        B = O.WizardPages.IndexOf(VK);
        L = true;
        return;
      }
      // Only reached on success. The bar is filled, JQ runs, and the error and warning lists are
      // emptied, since they belong to this check.
      MK.Value = MK.Maximum;
      AK.SubTitle = TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(365414) : KE.K(365373);
      JQ();
      A.Clear();
      ((StringCollection)M).Clear();
    }

    /// <summary>
    /// Does nothing when HA is checked. Otherwise it calls AZ on a new AG and shows its E, R and VZ
    /// in RM, EM and MG. With JG set, fixed texts are used instead, and CU stays disabled.
    /// </summary>
    private void JQ()
    {
      if (HA.Checked)
        return;
      try
      {
        var mresult = new AG();
        Cursor = Cursors.WaitCursor;
        mresult.AZ();
        // CU is enabled unless the engine string at KE.K(116)/KE.K(365471) starts with
        // KE.K(19954).
        CU.Enabled = !TaxApplication.CurrentEngineManager.GetString(KE.K(116), KE.K(365471)).StartsWith(KE.K(19954));
        if (JG)
        {
          CU.Enabled = false;
          if (TaxApplication.taxFormLanguage == TaxFormLanguage.DEFAULT)
          {
            RM.Text = KE.K(365490);
            EM.Text = SM.Text = KE.K(365840);
            HM.Text = KE.K(365933);
            MG = KE.K(366177);
          }
          else
          {
            RM.Text = KE.K(366465);
            SM.Text = EM.Text = KE.K(366953);
            HM.Text = KE.K(367085);
            MG = KE.K(367387);
          }
        }
        else
        {
          RM.Text = mresult.E;
          EM.Text = mresult.R;
          MG = mresult.VZ;
        }
      }
      catch (Exception ex1)
      {
        // flag stays true unless a non-empty message could be downloaded and shown in IX. In that
        // case the generic error box with ex1.Message is not shown. Errors from the download are
        // caught, so the generic box still appears.
        bool flag = true;
        try
        {
          Stream responseStream = WebRequest.Create(TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(367820) : KE.K(367735)).GetResponse().GetResponseStream();
          string str = string.Empty;
          using (StreamReader streamReader = new StreamReader(responseStream))
          {
            str = streamReader.ReadToEnd();
            if (!string.IsNullOrEmpty(str))
            {
              IX webMessageForm = new IX(str);
              var dresult = webMessageForm.ShowDialog();
              flag = false;
            }
          }
        }
        catch (Exception ex2)
        {
        }
        if (flag)
        {
          var dresult = System.Windows.Forms.MessageBox.Show(this, KE.K(367911) + ex1.Message, KE.K(170868), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      finally
      {
        // Restores the cursor on both success and failure.
        Cursor = Cursors.Default;
      }
    }

    private void BQ(object sender, EventArgs e)
    {
    }

    private void WQ(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Redirects Next to KK through the same B and L mechanism used by IQ.
    /// </summary>
    private void DQ(object sender, EventArgs e)
    {
      B = O.WizardPages.IndexOf(KK);
      L = true;
    }

    /// <summary>
    /// Closes pending processing before hiding, so the data is not left as ProcessNetfileOnlyLines
    /// left it.
    /// </summary>
    private void TQ(object sender, EventArgs e)
    {
      if (Q)
      {
        Z.ErrorChecking = true;
        LM.PostProcessNetfile();
        Q = false;
        Z.ErrorChecking = false;
      }
      Hide();
    }

    /// <summary>
    /// Next handler. The current page must pass YQ, or navigation is cancelled. If a handler set L,
    /// the wizard jumps to B and the default move is cancelled. N and L are reset each time so a
    /// redirect is used only once. Arriving on NK refreshes the Next button through QL.
    /// </summary>
    private void IQ(object sender, CancelEventArgs e)
    {
      if (YQ(O.WizardPages[O.SelectedIndex]))
      {
        if (L)
        {
          O.SelectedIndex = B;
          e.Cancel = true;
        }
        N = false;
        L = false;
        if (O.SelectedIndex != O.WizardPages.IndexOf(NK))
          return;
        QL();
      }
      else
        e.Cancel = true;
    }

    /// <summary>
    /// Only two pages, matched by control name, are validated; every other page passes.
    /// </summary>
    private bool YQ(WizardPage page) =>
        ((Control)page).Name == KE.K(355454) ? HQ() : (((Control)page).Name == KE.K(357391) ? OQ() : true);

    /// <summary>
    /// Always passes when HA is checked. Both checks run so both error marks update. The message
    /// lists the SQ problem before the CQ problem, and navigation proceeds only if both pass.
    /// </summary>
    private bool OQ()
    {
      if (HA.Checked)
        return true;
      bool flag1 = CQ();
      bool flag2 = SQ();
      string str = "";
      if (!flag2)
        str = TaxApplication.taxFormLanguage == TaxFormLanguage.DEFAULT ? KE.K(368039) : KE.K(367950);
      if (!flag1)
      {
        string text = TaxApplication.taxFormLanguage == TaxFormLanguage.DEFAULT ? KE.K(368276) : KE.K(368126);
        str += text;
      }
      if (!string.IsNullOrEmpty(str))
      {
        var dresult = System.Windows.Forms.MessageBox.Show(this, str, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(368509) : KE.K(368444), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      return flag1 && flag2;
    }

    private bool CQ()
    {
      if (HM.Checked)
      {
        SX.SetError(HM, "");
        return true;
      }
      SX.SetError(HM, KE.K(54586));
      return false;
    }

    private bool SQ()
    {
      if (GG)
      {
        SX.SetError(EM, "");
        return true;
      }
      SX.SetError(EM, KE.K(54586));
      return false;
    }

    /// <summary>
    /// Both checks are evaluated before combining, so each control's error mark is set or cleared
    /// even when the other fails.
    /// </summary>
    private bool HQ()
    {
      bool ab = RQ();
      bool e = EQ();
      return ab & e;
    }

    /// <summary>
    /// Passes when TX is hidden, CX is checked, or YX has exactly 8 characters after every
    /// KE.K(19719) is removed. For example, 8 digits with one separator inserted gives 8 and
    /// passes, while 7 digits fail. On success AG is set; on failure both fields are marked and a
    /// message box is shown.
    /// </summary>
    private bool EQ()
    {
      if (!TX.Visible || CX.Checked || YX.Text.Replace(KE.K(19719), "").Length == 8)
      {
        SX.SetError(CX, "");
        SX.SetError(YX, "");
        AG = true;
        return true;
      }
      string text = TaxApplication.taxFormLanguage == TaxFormLanguage.DEFAULT ? KE.K(369150) + Convert.ToString(2021) + KE.K(369396) : KE.K(368566) + Convert.ToString(2021) + KE.K(368896);
      SX.SetError(CX, KE.K(54610));
      SX.SetError(YX, KE.K(54610));
      var dresult = System.Windows.Forms.MessageBox.Show(this, text, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(369699) : KE.K(369658), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      return false;
    }

    /// <summary>
    /// Passes if either OF or YF is checked, or if IF is hidden. Otherwise both options are marked.
    /// </summary>
    private bool RQ()
    {
      if (OF.Checked || YF.Checked || !IF.Visible)
      {
        SX.SetError(OF, "");
        SX.SetError(YF, "");
        return true;
      }
      SX.SetError(OF, KE.K(54586));
      SX.SetError(YF, KE.K(54586));
      return false;
    }

    /// <summary>
    /// Back handler. W, set on entering S, FK or NK, tells it which page Back is leaving. From S it
    /// goes to NK if there are prompts, else to AZ. From FK it goes to S if there are warnings,
    /// then NK if prompts, else AZ. From NK it goes to AZ. A pending N redirect to B overrides all
    /// of these.
    /// </summary>
    private void VL(object sender, CancelEventArgs e)
    {
      if (W == O.WizardPages.IndexOf(S))
      {
        if (U.Count != 0)
        {
          O.SelectedIndex = O.WizardPages.IndexOf(NK);
          // The NK controls already exist, so only the Next state needs refreshing.
          QL();
        }
        else
          O.SelectedIndex = O.WizardPages.IndexOf(AZ);
        e.Cancel = true;
      }
      else if (W == O.WizardPages.IndexOf(FK))
      {
        if (M.Count != 0)
          O.SelectedIndex = O.WizardPages.IndexOf(S);
        else if (U.Count != 0)
        {
          O.SelectedIndex = O.WizardPages.IndexOf(NK);
          QL();
        }
        else
          O.SelectedIndex = O.WizardPages.IndexOf(AZ);
        e.Cancel = true;
      }
      else if (W == O.WizardPages.IndexOf(NK))
      {
        O.SelectedIndex = O.WizardPages.IndexOf(AZ);
        e.Cancel = true;
      }
      if (N)
      {
        O.SelectedIndex = B;
        e.Cancel = true;
      }
      N = false;
      L = false;
    }

    private void ZL(object sender, EventArgs e)
    {
      if (Q)
      {
        Z.ErrorChecking = true;
        LM.PostProcessNetfile();
        Q = false;
        Z.ErrorChecking = false;
      }
      // FG keeps the XG choice for callers after the form is hidden; it is read through KL.
      FG = XG;
      Hide();
    }

    public bool KL => FG;

    /// <summary>
    /// Runs on cancellation, so pending processing is closed even when the wizard is abandoned.
    /// </summary>
    private void ML(object sender, CancelEventArgs e)
    {
      if (!Q)
        return;
      Z.ErrorChecking = true;
      LM.PostProcessNetfile();
      Q = false;
      Z.ErrorChecking = false;
    }

    /// <summary>
    /// Final page. LX appears for linked returns whose spouse field is empty, and QX for one
    /// province symbol when a field is empty. Lookup errors are caught so the buttons are still
    /// set, leaving Finish as the only way out.
    /// </summary>
    private void UL(object sender, EventArgs e)
    {
      try
      {
        if (Z.IsLinkedReturns)
        {
          if (Z.GetString(Z.SpouseReturnId, KE.K(72), KE.K(41886)).Length == 0)
            LX.Visible = true;
        }
        if (Z.ProvSymbol.Equals(KE.K(2520)) && Z.GetString(KE.K(41928), KE.K(200365)).Length == 0)
          QX.Visible = true;
      }
      catch (Exception ex)
      {
      }
      O.ShowBackButton = WizardControl.Status.No;
      O.ShowCancelButton = WizardControl.Status.No;
      O.ShowNextButton = WizardControl.Status.No;
      O.ShowFinishButton = WizardControl.Status.Yes;
    }

    private void FL(object sender, EventArgs e)
    {
      O.ShowFinishButton = WizardControl.Status.Yes;
      O.ShowBackButton = WizardControl.Status.No;
      O.ShowCancelButton = WizardControl.Status.No;
      O.ShowNextButton = WizardControl.Status.No;
    }

    private void XL(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Yes;
      Hide();
    }

    /// <summary>
    /// Splits XK.Text at its last KE.K(193498) into a file name and a starting folder; with no
    /// separator the folder is empty. If the dialog throws, it is shown again with
    /// AutoUpgradeEnabled off.
    /// </summary>
    private void GL(object sender, EventArgs e)
    {
      GA.FileName = XK.Text.Substring(XK.Text.LastIndexOf(KE.K(193498)) + 1);
      int separatorIndex = XK.Text.LastIndexOf(KE.K(193498));
      GA.InitialDirectory = separatorIndex < 0 ? "" : XK.Text.Substring(0, separatorIndex);
      GA.Filter = UX ? KE.K(369738) : KE.K(369765);
      GA.Title = BZM.Q(MSGID.SaveFileTitle);
      GA.CheckPathExists = true;
      GA.ValidateNames = true;
      DialogResult dialogResult;
      try
      {
        dialogResult = GA.ShowDialog(this);
      }
      catch (Exception ex)
      {
        GA.AutoUpgradeEnabled = false;
        dialogResult = GA.ShowDialog(this);
      }
      if (dialogResult == DialogResult.OK)
      {
        string fileName = GA.FileName;
        if (fileName != null && fileName.Length != 0)
        {
          // The chosen folder must exist; only then are the path and the folder stored, the folder
          // as NetFileSaveDir for later runs.
          string directoryName = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar));
          if (!Directory.Exists(directoryName))
          {
            Z.ReportError1(TaxEngineSeverity.Error, MSGID.FolderNotFound, directoryName);
          }
          else
          {
            XK.Text = fileName;
            ApplicationStorage.NetFileSaveDir = directoryName;
          }
        }
      }
      GA.Dispose();
    }

    /// <summary>
    /// Next is enabled only when every WLM control on BK reports XZ() true; it stops at the first
    /// that does not. A panel with no WLM controls leaves Next enabled.
    /// </summary>
    private void QL()
    {
      foreach (object control in BK.Controls)
      {
        if (control is WLM wlm)
        {
          if (!wlm.XZ())
          {
            O.EnableNextButton = WizardControl.Status.No;
            return;
          }
        }
      }
      O.EnableNextButton = WizardControl.Status.Yes;
    }

    private void JL(object sender) => QL();

    /// <summary>
    /// Hides this form before asking Z to open the form named by the message, so the two are not
    /// shown together.
    /// </summary>
    private void BL(object sender, string message)
    {
      Hide();
      Z.GotoForm(this, message);
    }

    /// <summary>
    /// Rebuilds the prompt page from U each time it is entered. Info prompts become YJ, question
    /// prompts HU, and others OJ. Each is 10 pixels narrower than BK, and its change event re-runs
    /// QL. OJ can also open the related form through BL.
    /// </summary>
    private void WL(object sender, EventArgs e)
    {
      if (U == null)
        return;
      BK.Controls.Clear();
      O.EnableNextButton = WizardControl.Status.No;
      NLM nlm = new NLM(JL);
      JLM jlm = new JLM(BL);
      // Rows are stacked from y = 5, and each one starts below the previous one. For example,
      // heights of 40 and 60 give y = 5, 45 and 105. Items in U that are not NetfilePrompt are skipped.
      int num1 = 5;
      int x = 5;
      foreach (object component in U)
      {
        if (component is NetfilePrompt dlm)
        {
          if (dlm.Role == NetfilePrompt.NetfilePromptInfoId)
          {
            YJ yj = new YJ(Z);
            yj.Size = new Size(BK.Size.Width - 10, ((Control)yj).Height);
            yj.TZ = dlm.Comment;
            yj.Location = new Point(x, num1);
            yj.S += JL;
            BK.Controls.Add(yj);
            num1 += yj.Height;
          }
          else if (dlm.Role == NetfilePrompt.NetfilePromptQuestionsId)
          {
            HU hu = new HU(Z);
            hu.Size = new Size(BK.Size.Width - 10, ((Control)hu).Height);
            hu.Location = new Point(x, num1);
            hu.T += nlm;
            BK.Controls.Add(hu);
            num1 += hu.Height;
          }
          else
          {
            // The Category/CategoryCodes constructor is used only when a category is present;
            // otherwise Line is passed.
            OJ oj = dlm.Category == null ? new OJ(Z, dlm.Name, dlm.Title, dlm.Source, dlm.Line) : new OJ(Z, dlm.Name, dlm.Title, dlm.Source, dlm.Category, dlm.CategoryCodes);
            oj.Size = new Size(BK.Size.Width - 10, ((Control)oj).Height);
            oj.TZ = dlm.Comment;
            oj.Location = new Point(x, num1);
            oj.T += nlm;
            oj.O += jlm;
            BK.Controls.Add(oj);
            num1 += oj.Height;
          }
        }
      }
      // Next starts disabled and stays so until QL finds every prompt complete.
      QL();
    }

    /// <summary>
    /// Records NK in W so Back from the next page returns through VL. It then sends Next to S when
    /// there are warnings, else to FK.
    /// </summary>
    private void DL(object sender, EventArgs e)
    {
      W = O.WizardPages.IndexOf(NK);
      if (M.Count != 0)
      {
        B = O.WizardPages.IndexOf(S);
        L = true;
      }
      else
      {
        B = O.WizardPages.IndexOf(FK);
        L = true;
      }
    }

    private void TL(object sender, LinkLabelLinkClickedEventArgs e) => Help.ShowHelp(this, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(369792) : KE.K(369863));

    /// <summary>
    /// Printing stops after the first page.
    /// </summary>
    private void IL(object sender, PrintPageEventArgs e) => e.HasMorePages = false;

    /// <summary>
    /// Stores the value that ZQ uses around GetNetfileWarnings and that ZL copies into FG.
    /// </summary>
    private void YL(object sender, bool value)
    {
      XG = value;
      O.EnableNextButton = WizardControl.Status.Yes;
    }

    private void OL(object sender, EventArgs e) => O.EnableNextButton = WizardControl.Status.No;

    private void PL(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Next follows QA. HL below unchecks QA and disables Next when EA is checked.
    /// </summary>
    private void SL(object sender, EventArgs e)
    {
      if (QA.Checked)
      {
        O.EnableNextButton = WizardControl.Status.Yes;
      }
      else
      {
        O.EnableNextButton = WizardControl.Status.No;
      }
    }

    private void HL(object sender, EventArgs e)
    {
      if (EA.Checked)
      {
        O.EnableNextButton = WizardControl.Status.No;
        QA.Checked = false;
      }
    }

    private void EL(object sender, EventArgs e)
    {
    }

    private void RL(object sender, LinkLabelLinkClickedEventArgs e) => Help.ShowHelp(this, TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(369934) : KE.K(370055));

    /// <summary>
    /// RX sets the initial choice: HA when RX is true, EA otherwise, and EA is disabled when RX is
    /// true. With JG, HA can be changed only if RX is set.
    /// </summary>
    private void VN(object sender, EventArgs e)
    {
      ZU.Visible = false;
      HA.Enabled = JG ? RX : true;
      EA.Enabled = !RX;
      EA.Checked = !RX;
      HA.Checked = RX;
      if (!JG)
        return;
      O.Title = TaxApplication.taxFormLanguage == TaxFormLanguage.NET ? KE.K(364804) : KE.K(364777);
    }

    /// <summary>
    /// UX mirrors HA and switches between the two output paths' panels and pages. In XML mode with
    /// VM checked, an engine value of 2.0 or less gives the smaller 170-pixel panel and clears PM
    /// and OM. Next then depends on QJ.
    /// </summary>
    private void ZN(object sender, EventArgs e)
    {
      UX = HA.Checked;
      FA.IsActive = !UX;
      RA.Visible = UX;
      VU.Visible = VU.Visible = !UX;
      O.EnableNextButton = WizardControl.Status.Yes;
      if (UX && VM.Checked)
      {
        if (TaxApplication.CurrentEngineManager.GetValue(KE.K(17181), KE.K(147733)) <= 2.0)
        {
          RA.Size = new Size(616, 170);
          WM.Visible = false;
          PM.Checked = OM.Checked = false;
        }
        else
        {
          RA.Size = new Size(616, 322);
          WM.Visible = true;
        }
        O.EnableNextButton = QJ ? WizardControl.Status.Yes : WizardControl.Status.No;
        if (TF.Visible)
          KB(null, null);
      }
      JA.Visible = !UX;
      BM.Visible = UX;
      if (UX)
        return;
      // In the other mode Next is enabled if any of MZ, UZ or HA is checked, or ZU is visible.
      O.EnableNextButton = !MZ.Checked && !UZ.Checked && !HA.Checked && !ZU.Visible ? WizardControl.Status.No : WizardControl.Status.Yes;
      PN(null, null);
    }

    private void KN(WizardPage page) => page.IsActive = false;

    /// <summary>
    /// Every page is reactivated first, so choices from an earlier pass do not leave pages skipped.
    /// In HA mode the three engine values are reset to 0 before one is set, so only the current
    /// option is recorded.
    /// </summary>
    private void AN(object sender, EventArgs e)
    {
      foreach (object component in O.WizardPages)
        (component as WizardPage).IsActive = true;
      if (HA.Checked)
      {
        KN(FA);
        KN(AU);
        Z.SetData(KE.K(36372), KE.K(117091), WF.Checked ? KE.K(27363) : KE.K(33599));
        Z.SetData(KE.K(17181), KE.K(312036), 0);
        Z.SetData(KE.K(17181), KE.K(312047), 0);
        Z.SetData(KE.K(17181), KE.K(312058), 0);
        if (PM.Checked)
        {
          Z.SetData(KE.K(17181), KE.K(312036), 1);
          int num = 0;
          // YM maps to 1 and IM to 2; any other case maps to 3, which is what is stored.
          switch (YM.Checked ? 1 : (IM.Checked ? 2 : 3))
          {
            case 1:
              num = 1;
              break;
            case 2:
              num = 2;
              break;
            case 3:
              num = 3;
              break;
          }
          Z.SetData(KE.K(17181), KE.K(312058), num);
        }
        else
        {
          // With neither PM nor OM checked, only the resets above remain.
          if (!OM.Checked)
            return;
          Z.SetData(KE.K(17181), KE.K(312047), 1);
        }
      }
      else
        KN(ZM);
    }

    /// <summary>
    /// QG is set and XM disabled before FN runs, so the button cannot start it twice.
    /// </summary>
    private void MN(object sender, EventArgs e)
    {
      QG = true;
      XM.Enabled = false;
      FN();
    }
  }
}
