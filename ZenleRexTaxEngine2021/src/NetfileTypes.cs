using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>The NETFILE/EFILE side of a form processor that the front ends call.</summary>
    public interface NetfileEfileHandlerInterface
    {
        StringCollection ValidateT1135();
        string GenT1135XMLNetFile();
        // The filing steps 004's wizard (QQ) and main window call, as TaxFormProcessor names them.
        StringCollection ValidateForNetfile(bool forQC);
        StringCollection EligibleForNetfile(bool forQC, bool forPrnt = false);
        StringCollection GetNetfileWarnings();
        System.Collections.ArrayList GetNetfilePrompts();
        void ProcessNetfileOnlyLines();
        void PostProcessNetfile();
        string GenNetFile(NetfileProgress progress);
        string GenRefile(NetfileProgress progress);
        XmlDocument GenQCNetFile(NetfileProgress progress, bool forPrint, bool forRefile);
        bool IsEligibleForWITB();
        void SaveFilingMessage(string msg, string form);
    }

    /// <summary>Counts the steps of a NETFILE build; a front end listens to Step to move its bar.</summary>
    public class NetfileProgress
    {
        public int Steps;

        public event EventHandler Step;

        public NetfileProgress() { }

        /// <summary>A front end whose own progress is one call per step (004's QQ: WG).</summary>
        public NetfileProgress(Action step) { Step += delegate { step(); }; }

        public void NewStep()
        {
            Steps++;
            Step?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A question shown before filing: a line entry, a category entry or an information note.</summary>
    public class NetfilePrompt
    {
        public static byte NetfilePromptInfoId = 1;
        // 004's wizard shows a prompt of this role as its own two-question panel (HU).
        public static byte NetfilePromptQuestionsId = 2;

        public string Name, Title, Source, Category, CategoryCodes, Comment;
        public int Line;
        public byte Role;

        public NetfilePrompt(string name, string title, string source, int line, string comment)
        {
            Name = name; Title = title; Source = source; Line = line; Comment = comment;
        }

        public NetfilePrompt(string name, string title, string source, string category, string comment)
            : this(name, title, source, category, "", comment)
        {
        }

        public NetfilePrompt(string name, string title, string source, string category, string categorycodes, string comment)
        {
            Name = name; Title = title; Source = source; Line = -1; Category = category; CategoryCodes = categorycodes; Comment = comment;
        }

        public NetfilePrompt(string name, byte role)
        {
            Name = name; Role = role;
        }
    }

    /// <summary>Writes every decimal and double of the filing XML as an amount with two decimals.</summary>
    public class CustomXmlTextWriter : XmlTextWriter
    {
        public CustomXmlTextWriter(MemoryStream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        public override void WriteValue(decimal value)
        {
            base.WriteValue(value.ToString("0.00", CultureInfo.InvariantCulture));
        }

        public override void WriteValue(double value)
        {
            base.WriteValue(value.ToString("0.00", CultureInfo.InvariantCulture));
        }
    }
}
