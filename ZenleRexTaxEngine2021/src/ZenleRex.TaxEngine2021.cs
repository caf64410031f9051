/*
 * Keeps the process-wide state of the tax program as static members: a list of open returns held
 * as TaxEngineManager slots, which one is current, and a disconnected placeholder manager that
 * stands in for empty or removed slots. Load, NewReturn or AddEngine put a manager in the list and
 * its ID is its slot index. Activate or ActivateById make a manager current, and CreateProcessor
 * then picks the province processor, rebuilds the dependants list and refreshes the tables. Static
 * events pass loading, form-change, linked-return and error notices on to whoever subscribed. The
 * e-file identity, control and document numbers, the serial number and the recent-returns list
 * come from EfileSettings and ApplicationStorage.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZenleRex.TaxEngine2021
{
    public static class TaxApplication
    {
        /// <summary>
        /// Signatures of the notices the engine raises. The sender is usually the current manager
        /// or the object that called the Fire method.
        /// </summary>
        public delegate void ProcessChangeFormEventHandler(object sender, string toForm);

        public delegate void ProcessEndLoadingEventHandler(object sender);

        public delegate void ProcessEndProcessingEventHandler(object sender);

        public delegate void ProcessErrorEventHandler(object sender, string Msg, TaxEngineSeverity sev);

        public delegate void ProcessErrorNoUIEventHandler(object sender, string Msg, TaxEngineSeverity sev);

        public delegate void ProcessRefreshLinkedReturnsEndHandler(object sender);

        public delegate void ProcessRefreshLinkedReturnsHandler(object sender);

        public delegate void ProcessRefreshLinkedReturnsToStartHandler(object sender);

        public delegate void ProcessStartLoadingEventHandler(object sender, string filename);

        /// <summary>
        /// Backing delegates for the public events below. The add and remove accessors combine and
        /// remove handlers on these fields, and the Fire methods invoke them.
        /// </summary>
        private static ProcessChangeFormEventHandler ProcessChangeFormEvent;

        private static ProcessErrorEventHandler ProcessErrorEvent;

        private static ProcessErrorNoUIEventHandler ProcessErrorNoUIEvent;

        private static ProcessRefreshLinkedReturnsHandler ProcessRefreshLinkedReturnsEvent;

        private static ProcessEndProcessingEventHandler ProcessEndProcessingEvent;

        private static ProcessRefreshLinkedReturnsToStartHandler ProcessRefreshLinkedReturnsToSartEvent;

        private static ProcessRefreshLinkedReturnsEndHandler ProcessRefreshLinkedReturnsEndEvent;

        private static ProcessStartLoadingEventHandler ProcessStartLoadingEvent;

        /// <summary>
        /// Slot list of open returns, where a manager's ID equals its index. Removal puts
        /// NullEngineMgr in the slot rather than shrinking the list, so the IDs of the other
        /// returns stay valid.
        /// </summary>
        private static List<TaxEngineManager> EngineManagers = new List<TaxEngineManager>();

        /// <summary>
        /// May be null. CurrentEngineManager hides that by returning NullEngineMgr, but the error
        /// and refresh events pass this field itself as sender.
        /// </summary>
        private static TaxEngineManager CurEngineMgr = null;

        /// <summary>
        /// One shared disconnected manager. It is the placeholder for removed slots, the result of
        /// EngineForId for ids out of range, and the value of CurrentEngineManager when nothing is
        /// active.
        /// </summary>
        private static TaxEngineManager NullEngineMgr = TaxEngineManager.NewDisconnectedManager();

        /// <summary>
        /// Built lazily by RecentReturns from ApplicationStorage, then reused. Entries have the
        /// form "path|SIN".
        /// </summary>
        private static StringCollection RecentReturnList = null;

        private static ProcessEndLoadingEventHandler ProcessEndLoadingEvent;

        private static StringCollection DisplayTransleteCodeLit = null;

        public static string MobileAssemblyName = "";

        /// <summary>
        /// When null the program behaves as the NETFILE edition on the current OS. The e-filer
        /// number, password and DCN_Number properties then throw.
        /// </summary>
        public static EfileSettingsInterface EfileSettings = null;

        /// <summary>The filing files' text encoding, their date format, and the edition the program ships as.</summary>
        public static readonly System.Text.Encoding ASCII_Encoding = System.Text.Encoding.ASCII;
        public const string XMLDateFormat = "yyyy-MM-dd";
        public const ProductVersionType TAX_ORIGINAL = ProductVersionType.NETFILE;

        private static bool _suspendUI = false;

        /// <summary>
        /// Public field that also backs GS_ControlNumber, so either one reads or writes the same
        /// value.
        /// </summary>
        public static int _GS_ControlNumber = 3;

        /// <summary>
        /// Next value ST_ControlNumber hands out. It advances by one on every read.
        /// </summary>
        private static int _stControlNumber = 1;

        /// <summary>
        /// Twenty single-letter codes, G through Z. DCN_Number2 uses them for days 16 to 31 and
        /// hours 16 to 23, which take two hex digits.
        /// </summary>
        private static string[] _dcnSymbols = new string[] { "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        /// <summary>
        /// How many document numbers DCN_Number2 has already produced in the current second. It is
        /// added to the sequence part so that those numbers stay distinct.
        /// </summary>
        private static int _dcnOffset = 0;

        /// <summary>
        /// Time of the last call that started a new second. It starts at class load, so a first
        /// DCN_Number2 call in that same second and minute already gets offset 1.
        /// </summary>
        private static DateTime _lastDcnTime = DateTime.Now;

        /// <summary>
        /// When true, ReportError sends messages only to ProcessErrorNoUI and never to
        /// ProcessError.
        /// </summary>
        public static bool DisableUIErrorMessages = false;

        public static event ProcessChangeFormEventHandler ProcessChangeForm
        {
            add { ProcessChangeFormEvent += value; }
            remove { ProcessChangeFormEvent -= value; }
        }

        public static event ProcessErrorEventHandler ProcessError
        {
            add { ProcessErrorEvent += value; }
            remove { ProcessErrorEvent -= value; }
        }

        public static event ProcessErrorNoUIEventHandler ProcessErrorNoUI
        {
            add { ProcessErrorNoUIEvent += value; }
            remove { ProcessErrorNoUIEvent -= value; }
        }

        public static event ProcessRefreshLinkedReturnsHandler RefreshLinkedReturns
        {
            add { ProcessRefreshLinkedReturnsEvent += value; }
            remove { ProcessRefreshLinkedReturnsEvent -= value; }
        }

        public static event ProcessEndProcessingEventHandler ProcessEndProcessing
        {
            add { ProcessEndProcessingEvent += value; }
            remove { ProcessEndProcessingEvent -= value; }
        }

        public static event ProcessRefreshLinkedReturnsToStartHandler RefreshLinkedReturnsToStart
        {
            add { ProcessRefreshLinkedReturnsToSartEvent += value; }
            remove { ProcessRefreshLinkedReturnsToSartEvent -= value; }
        }

        public static event ProcessRefreshLinkedReturnsEndHandler RefreshLinkedReturnsEnd
        {
            add { ProcessRefreshLinkedReturnsEndEvent += value; }
            remove { ProcessRefreshLinkedReturnsEndEvent -= value; }
        }

        public static event ProcessStartLoadingEventHandler ProcessStartLoading
        {
            add { ProcessStartLoadingEvent += value; }
            remove { ProcessStartLoadingEvent -= value; }
        }

        public static event ProcessEndLoadingEventHandler ProcessEndLoading
        {
            add { ProcessEndLoadingEvent += value; }
            remove { ProcessEndLoadingEvent -= value; }
        }

        /// <summary>
        /// Each Fire method raises its event only when at least one handler is attached, so with no
        /// subscribers a call does nothing.
        /// </summary>
        public static void FireEndLoading(object sender)
        {
            if (ProcessEndLoadingEvent != null)
            {
                ProcessEndLoadingEvent(sender);
            }
        }

        public static void FireProcessStartLoading(object sender, string filename)
        {
            if (ProcessStartLoadingEvent != null)
            {
                ProcessStartLoadingEvent(sender, filename);
            }
        }

        public static void FireProcessEndProcessing(object sender)
        {
            if (ProcessEndProcessingEvent != null)
            {
                ProcessEndProcessingEvent(sender);
            }
        }

        public static void FireRefreshLinkedReturnsToStart(object sender)
        {
            if (ProcessRefreshLinkedReturnsToSartEvent != null)
            {
                ProcessRefreshLinkedReturnsToSartEvent(sender);
            }
        }

        public static void FireRefreshLinkedReturnsEnd(object sender)
        {
            if (ProcessRefreshLinkedReturnsEndEvent != null)
            {
                ProcessRefreshLinkedReturnsEndEvent(sender);
            }
        }

        /// <summary>
        /// Asks subscribers to switch to the named form. Nothing happens if no handler is attached.
        /// </summary>
        public static void GotoForm(object sender, string toForm)
        {
            if (ProcessChangeFormEvent != null)
            {
                ProcessChangeFormEvent(sender, toForm);
            }
        }

        private static TaxFormLanguage _formLanguage = TaxFormLanguage.ENGLISH;
        /// <summary>
        /// Setting the language also refreshes the current return's CalculatedItems table, so
        /// computed texts show in the new language. With no return active only the value is stored.
        /// </summary>
        public static TaxFormLanguage taxFormLanguage
        {
            get
            {
                return _formLanguage;
            }
            set
            {
                _formLanguage = value;
                if (CurEngineMgr != null)
                {
                    CurEngineMgr.RefreshTable("CalculatedItems");
                }
            }
        }

        public static bool SuspendUI
        {
            get
            {
                return _suspendUI;
            }
            set
            {
                _suspendUI = value;
            }
        }

        /// <summary>
        /// Reads through EfileSettings and throws if it is null. PreparerNumber and ValidEfiler
        /// inherit that throw.
        /// </summary>
        public static string eFilerNumber
        {
            get
            {
                if (EfileSettings == null)
                {
                    throw new Exception("Efile settings not set");
                }
                return EfileSettings.EfileNumber;
            }
        }

        public static string qcEfilerNumber
        {
            get
            {
                if (EfileSettings == null)
                {
                    throw new Exception("Efile settings not set");
                }
                return EfileSettings.QCEfileNumber;
            }
        }

        /// <summary>
        /// Accepts exactly five characters: a letter followed by four digits, so "A1234" passes and
        /// "12345" or "A123" fail. It throws instead of returning false when EfileSettings is null.
        /// </summary>
        public static bool ValidEfiler
        {
            get
            {
                string number = eFilerNumber;
                if (string.IsNullOrEmpty(number) || number.Length != 5)
                {
                    return false;
                }
                char[] chars = number.ToCharArray();
                if (!char.IsLetter(chars[0]))
                {
                    return false;
                }
                for (int i = 1; i < chars.Length; i++)
                {
                    if (!char.IsDigit(chars[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public static string PreparerNumber
        {
            get
            {
                return eFilerNumber;
            }
        }

        public static string QCPreparerNumber
        {
            get
            {
                return qcEfilerNumber;
            }
        }

        public static string eFilerPassword
        {
            get
            {
                if (EfileSettings == null)
                {
                    throw new Exception("Efile settings not set");
                }
                return EfileSettings.EfilePassword;
            }
        }

        /// <summary>
        /// True exactly when no EfileSettings are set, which is the same test ProductVersion and
        /// ProductType use to fall back to NETFILE.
        /// </summary>
        public static bool IsProductVersionNetfile
        {
            get
            {
                return EfileSettings == null;
            }
        }

        public static ProductVersionType ProductVersion
        {
            get
            {
                if (EfileSettings == null)
                {
                    return ProductVersionType.NETFILE;
                }
                return EfileSettings.VersionType;
            }
        }

        /// <summary>
        /// E-file settings take precedence: when they are set, the result is Efile even on a Mac.
        /// </summary>
        public static Platform CurrentPlatform
        {
            get
            {
                if (EfileSettings != null)
                {
                    return Platform.Efile;
                }
                if (TaxFormProcessor.IsMAC)
                {
                    return Platform.Mac;
                }
                return Platform.Windows;
            }
        }

        /// <summary>
        /// Gives either a license-based serial or a generated 13-character one, which is stored in
        /// ApplicationStorage so that later calls return the same value.
        /// </summary>
        public static string SerialNumber
        {
            get
            {
                string serial;
                // A license ID other than -1 gives "SN" plus the hex of 999999 + LicID. For
                // example LicID 1 gives 1000000 = 0xF4240, which is "SNF4240". This serial is
                // computed each time and not stored.
                if (ApplicationStorage.LicID != -1)
                {
                    int licNumber = 999999 + ApplicationStorage.LicID;
                    return "SN" + licNumber.ToString("X");
                }
                serial = ApplicationStorage.GetProperty("SerialNumber");
                if (string.IsNullOrEmpty(serial))
                {
                    // With no stored serial, one is generated from the current return's SIN and a
                    // timestamp, so the first call depends on which return is active.
                    string sin = Convert.ToString(CurrentEngineManager.SIN);
                    string stamp;
                    int hash;
                    DateTime now = DateTime.Now;
                    stamp = now.ToString("yyyyMMddHHmmss");
                    serial = sin + stamp;
                    // Negative hash codes are flipped so that the digit strings carry no minus
                    // sign.
                    hash = serial.GetHashCode();
                    if (hash < 0)
                    {
                        hash *= -1;
                    }
                    serial = Convert.ToString(hash);
                    now = DateTime.Now;
                    // A second hash over a finer time stamp (down to hundredths of a second) is
                    // appended, which adds more digits.
                    hash = now.ToString("HHmmssff").GetHashCode();
                    if (hash < 0)
                    {
                        hash *= -1;
                    }
                    serial += Convert.ToString(hash);
                    // Cuts or zero-pads the result to 13 characters, so an 18-digit join keeps its
                    // first 13 and a 12-digit one gains a trailing "0".
                    if (serial.Length > 13)
                    {
                        serial = serial.Substring(0, 13);
                    }
                    else
                    {
                        serial = serial.PadRight(13, '0');
                    }
                    ApplicationStorage.SetProperty("SerialNumber", serial);
                }
                return serial;
            }
        }

        public static ProductVersionType ProductType
        {
            get
            {
                if (EfileSettings == null)
                {
                    return ProductVersionType.NETFILE;
                }
                return EfileSettings.VersionType;
            }
        }

        /// <summary>
        /// True only for Windows NT version 6.0. Any other major or minor version returns false.
        /// </summary>
        public static bool IsWinVista()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major == 6)
                {
                    return os.Version.Minor == 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Reading hands out the current number and then advances it; writing sets the next number
        /// to hand out.
        /// </summary>
        public static int ST_ControlNumber
        {
            get
            {
                // Records the number being handed out, so after a read ST_Count equals the value
                // just returned. For example, after a set to 1, two reads return 1 and 2 and leave
                // ST_Count at 2.
                ST_Count = _stControlNumber;
                return _stControlNumber++;
            }
            set
            {
                // Setting a new start value resets ST_Count to 0 until the next read.
                ST_Count = 0;
                _stControlNumber = value;
            }
        }

        public static int GS_ControlNumber
        {
            get
            {
                return _GS_ControlNumber;
            }
            set
            {
                _GS_ControlNumber = value;
            }
        }

        public static int DCN_Number
        {
            get
            {
                if (EfileSettings == null)
                {
                    throw new Exception("Efile settings not set");
                }
                return EfileSettings.DCN_Number;
            }
        }

        /// <summary>
        /// Builds a document number from the current time: the last two digits of the year, the
        /// month in hex, a one-character day, a one-character hour, and a three-hex-digit sequence
        /// of seconds within the hour plus the repeat offset.
        /// </summary>
        public static string DCN_Number2
        {
            get
            {
                DateTime now = DateTime.Now;
                // Only the second and the minute are compared, so a call exactly an hour later
                // also counts as a repeat and increases the offset.
                if (now.Second == _lastDcnTime.Second && now.Minute == _lastDcnTime.Minute)
                {
                    _dcnOffset++;
                }
                else
                {
                    _lastDcnTime = now;
                    _dcnOffset = 0;
                }
                // The year part is fixed at "21" and does not follow the clock.
                string year = "2021".Substring(2);
                string month = now.Month.ToString("X");
                string day = now.Day.ToString("X");
                // Days 1 to 15 are a single hex digit. Days 16 to 31 map to _dcnSymbols[day - 16],
                // so day 20 becomes "K".
                if (day.Length != 1)
                {
                    day = _dcnSymbols[now.Day - 16];
                }
                // Hours 0 to 15 are one hex digit. Hours 16 to 23 map to G through N, so 18
                // becomes "I".
                string hour = now.Hour.ToString("X");
                if (hour.Length != 1)
                {
                    hour = _dcnSymbols[now.Hour - 16];
                }
                // Seconds since the start of the hour, 0 to 3599, plus the offset. For example
                // 14:05:30 gives 30 + 300 = 330.
                int seconds = now.Second + now.Minute * 60 + _dcnOffset;
                string sequence = seconds.ToString("X");
                // For the first call at 14:05:30 on March 20, this gives "21" + "3" + "K" + "E" +
                // "14A" = "213KE14A".
                return string.Concat(new string[] { year, month, day, hour, sequence.PadLeft(3, '0') });
            }
        }

        public static int DCN_Offset
        {
            get
            {
                return _dcnOffset;
            }
            set
            {
                _dcnOffset = value;
            }
        }

        /// <summary>
        /// Looks up the text for the message id, then sends it on exactly as the string overload
        /// below does.
        /// </summary>
        public static void ReportError(TaxEngineSeverity sev, MSGID msgId)
        {
            string errMsg = TaxEngineNLS.ErrorMessage(msgId);
            // With UI messages on, only ProcessError is raised. With them off, only
            // ProcessErrorNoUI is raised. If the chosen event has no handler the message is
            // dropped, and the other event is not tried.
            if (ProcessErrorEvent != null && !DisableUIErrorMessages)
            {
                ProcessErrorEvent(CurEngineMgr, errMsg, sev);
            }
            else if (DisableUIErrorMessages && ProcessErrorNoUIEvent != null)
            {
                ProcessErrorNoUIEvent(CurEngineMgr, errMsg, sev);
            }
        }

        public static void ReportError(string errorMsg, TaxEngineSeverity sev)
        {
            if (ProcessErrorEvent != null && !DisableUIErrorMessages)
            {
                ProcessErrorEvent(CurEngineMgr, errorMsg, sev);
            }
            else if (DisableUIErrorMessages && ProcessErrorNoUIEvent != null)
            {
                ProcessErrorNoUIEvent(CurEngineMgr, errorMsg, sev);
            }
        }

        /// <summary>
        /// Raises RefreshLinkedReturns with the current manager as sender.
        /// </summary>
        public static void RefreshIfLinkedReturn(string tableName)
        {
            if (ProcessRefreshLinkedReturnsEvent != null)
            {
                ProcessRefreshLinkedReturnsEvent(CurEngineMgr);
            }
        }

        /// <summary>A named text of the current language: the string table is absent, so the name itself.</summary>
        public static string GetCurrentStringResource(string name) => name;

        /// <summary>
        /// On first access it reads up to four Return/SIN pairs from storage and keeps only pairs
        /// where both values are non-empty, so the list can hold fewer than four entries. Later
        /// storage changes are not read again.
        /// </summary>
        public static StringCollection RecentReturns
        {
            get
            {
                if (RecentReturnList != null)
                {
                    return RecentReturnList;
                }
                else
                {
                    RecentReturnList = new StringCollection();
                    for (int i = 1; i <= 4; i++)
                    {
                        string val = ApplicationStorage.GetProperty("RecentReturns", "Return" + Convert.ToString(i));
                        string sin = ApplicationStorage.GetProperty("RecentReturns", "SIN" + Convert.ToString(i));
                        if (val != null && val.Length != 0 && sin != null && sin.Length != 0)
                            RecentReturnList.Add(val + "|" + sin);
                    }
                    return RecentReturnList;
                }
            }
        }
        /// <summary>
        /// Writes the first four entries back to storage, splitting each at its first '|'. An empty
        /// list writes nothing, and slots with no entry keep their old stored values.
        /// </summary>
        public static void SaveReturnSettings()
        {
            StringCollection list = RecentReturns;
            if (list.Count == 0)
            {
                return;
            }
            // Any exception, for example from an entry without '|', ends the loop and is
            // discarded, so earlier slots stay written.
            try
            {
                for (int i = 0; i < 4 && i < list.Count; i++)
                {
                    string recentItem = list[i];
                    string line1 = recentItem.Substring(0, recentItem.IndexOf('|'));
                    string line2 = recentItem.Substring(recentItem.IndexOf('|') + 1);
                    ApplicationStorage.SetProperty("RecentReturns", "Return" + Convert.ToString(i + 1), line1);
                    ApplicationStorage.SetProperty("RecentReturns", "SIN" + Convert.ToString(i + 1), line2);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Creates a new manager, appends it and makes it current only if asked. Unlike Load, it
        /// never reuses a placeholder slot.
        /// </summary>
        public static TaxEngineManager NewReturn(bool activate)
        {
            TaxEngineManager tMgr;
            tMgr = new TaxEngineManager(false);
            EngineManagers.Add(tMgr);
            // The manager was just appended, so its ID is the last index of the list.
            tMgr.ID = EngineManagers.IndexOf(tMgr);
            if (activate)
            {
                CurEngineMgr = tMgr;
            }
            return tMgr;
        }

        /// <summary>
        /// The getter never returns null: with no active return it gives the shared placeholder.
        /// Setting null clears the active return.
        /// </summary>
        public static TaxEngineManager CurrentEngineManager
        {
            get
            {
                if (CurEngineMgr == null)
                {
                    return NullEngineMgr;
                }
                return CurEngineMgr;
            }
            set
            {
                CurEngineMgr = value;
            }
        }

        /// <summary>
        /// Appends the given manager and returns its slot index, which it also stores as the
        /// manager's ID.
        /// </summary>
        internal static int AddEngine(TaxEngineManager M)
        {
            EngineManagers.Add(M);
            M.ID = EngineManagers.IndexOf(M);
            return M.ID;
        }

        /// <summary>
        /// Finds the first manager with the given SIN and releases its slot. If that manager was
        /// current, nothing is current afterwards. An unknown SIN changes nothing.
        /// </summary>
        public static void RemoveReturn(int sin)
        {
            using (var enumerator = EngineManagers.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    TaxEngineManager engMgr = enumerator.Current;
                    if (engMgr.SIN == sin)
                    {
                        if (engMgr.ID >= 0)
                        {
                            // Don't delete unless exists
                            if ((object)CurrentEngineManager == (object)EngineManagers[engMgr.ID])
                            {
                                CurrentEngineManager = null;
                            }
                            // The slot keeps its index, holding the placeholder, so later Load
                            // calls can reuse it.
                            EngineManagers[engMgr.ID] = NullEngineMgr;
                        }
                        // The method returns right after writing into the list, so the enumerator
                        // never advances after that change.
                        return;
                    }

                }
        }

        /// <summary>
        /// Releases the slot by index. Ids at or beyond the end of the list are ignored, and the
        /// current return is left as it is.
        /// </summary>
        public static void RemoveReturnById(int Id)
        {
            if (Id < EngineManagers.Count)
            {
                EngineManagers[Id] = NullEngineMgr;
            }
        }

        /// <summary>
        /// Counts slots whose manager's SIN is not -1.
        /// </summary>
        public static int NumberOfReturns()
        {
            int cnt = 0;
            using (var enumerator = EngineManagers.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    TaxEngineManager engMgr = enumerator.Current;
                    if (engMgr.SIN != -1)
                    {
                        cnt += 1;
                    }
                }
            return cnt;
        }

        /// <summary>
        /// Compares against every slot, the placeholder entries included, and stops at the first
        /// match.
        /// </summary>
        public static bool SinExists(int sin)
        {
            using (var enumerator = EngineManagers.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    TaxEngineManager engMgr = enumerator.Current;
                    if (sin == engMgr.SIN)
                    {
                        return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Out-of-range ids give the placeholder rather than null or an exception.
        /// </summary>
        public static TaxEngineManager EngineForId(int retId)
        {
            if (retId < 0)
            {
                return NullEngineMgr;
            }
            if (retId >= EngineManagers.Count)
            {
                return NullEngineMgr;
            }
            return EngineManagers[retId];
        }

        /// <summary>
        /// Gives the first manager with this SIN, or null if none. This differs from EngineForId,
        /// which falls back to the placeholder.
        /// </summary>
        public static TaxEngineManager Engine(int sin)
        {
            using (var enumerator = EngineManagers.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    TaxEngineManager engMgr = enumerator.Current;
                    if (engMgr.SIN == sin)
                    {
                        return engMgr;
                    }
                }
            return null;
        }

        /// <summary>
        /// Returns -1 for an unknown SIN. Otherwise it makes the manager current, raises
        /// ProcessEndLoading for it, calls its RLHIFLR and returns its slot ID.
        /// </summary>
        public static int Activate(int sin)
        {
            TaxEngineManager engMgr = Engine(sin);
            if (engMgr == null)
            {
                return -1;
            }
            CurrentEngineManager = engMgr;
            FireEndLoading(engMgr);
            engMgr.RLHIFLR();
            return engMgr.ID;
        }

        /// <summary>
        /// Indexes the list directly, so an id outside the list throws ArgumentOutOfRangeException.
        /// A released id activates the placeholder. RLHIFLR is not called here.
        /// </summary>
        public static int ActivateById(int id)
        {
            TaxEngineManager engMgr = EngineManagers[id];
            CurrentEngineManager = engMgr;
            FireEndLoading(engMgr);
            return engMgr.ID;
            }


        /// <summary>
        /// Opens a return through the given driver and user and puts it in the first placeholder
        /// slot, so released IDs are reused before the list grows.
        /// </summary>
        public static int Load(DbDriverInterface dbDriver, UserId user)
        {
            TaxEngineManager engMgr = null;
            engMgr = new TaxEngineManager(dbDriver, user);
            int i = 0;
            // Slots are compared by reference with the single shared placeholder.
            while (i < EngineManagers.Count)
            {
                if (EngineManagers[i] == NullEngineMgr)
                {
                    EngineManagers[i] = engMgr;
                    engMgr.ID = i;
                    return engMgr.ID;
                }
                i += 1;
            }

            // No free slot was found, so the manager is appended and gets the next index.
            EngineManagers.Add(engMgr);
            engMgr.ID = EngineManagers.IndexOf(engMgr);
            return engMgr.ID;
        }
        /// <summary>
        /// The number ST_ControlNumber handed out last, or 0 right after a reset.
        /// </summary>
        public static int ST_Count = 1;

        /// <summary>Creates a tax "engine" for the specified tax engine manager and SIN.</summary>
        /// <param name="taxEngine">The relevant taxpayer's tax engine manager which associates this processor to </param>
        /// <param name="retId">The taxpayer's SIN.</param>
        public static TaxProcessor CreateProcessor(TaxEngineManager taxEngine, int retId)
        {
            // The province id is read from CalculatedItems. A null value there would throw at
            // ToString before any processor is chosen.
            string val = taxEngine.GetData(("CalculatedItems"), ("ProvId")).ToString();
            TaxProcessor processor = null;

            // Loading is set before construction and the refreshes and cleared only at the end. If
            // the province is unknown, the exception leaves it true.
            taxEngine.Loading = true;
            string prov = val;

            // Matching is exact and case-sensitive. Several provinces also accept a form with "2"
            // appended, which maps to the same processor.
            if (prov == ("ont"))
            {
                processor = new OntarioTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("ab"))
            {
                processor = new AlbertaTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("bc") || prov == ("bc2"))
            {
                processor = new BCTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("nf") || prov == ("nf2"))
            {
                processor = new NewfoundlandTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("pei") || prov == ("pei2"))
            {
                processor = new PEITaxProcessor(taxEngine, retId);
            }
            else if (prov == ("ns") || prov == ("ns2"))
            {
                processor = new NovascotiaTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("nb") || prov == ("nb2"))
            {
                processor = new NewBrunswickTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("que"))
            {
                processor = new QuebecTaxProcessor(taxEngine, retId, true);
            }
            else if (prov == ("man"))
            {
                processor = new ManitobaTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("yuk"))
            {
                processor = new YukonTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("sask"))
            {
                processor = new SaskatchewanTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("nwt") || prov == ("nwt2"))
            {
                processor = new NWTTaxProcessor(taxEngine, retId);
            }
            else if (prov == ("nun"))
            {
                processor = new NunavutTaxProcessor(taxEngine, retId);
            }
            else if (val.StartsWith("fed") && val.EndsWith("supplemental"))
            {
                // A province id starting with "fed" and ending with "supplemental" also uses the
                // Quebec processor, with the same extra argument as "que".
                processor = new QuebecTaxProcessor(taxEngine, retId, true);
            }
            else
            {
                // Any other id stops here with an exception, and no processor is attached to the
                // manager.
                throw new Exception("Unknown Province " + val + " for processor");
            }

            // The dependants list is rebuilt before the refreshes, so the refreshed tables already
            // see the new T778 rows.
            TaxApplication.InitListOfdependants(taxEngine);
            taxEngine.RefreshTable(("LinkedReturns"));
            taxEngine.RefreshReturn();
            taxEngine.RefreshTable(("CalcErrors"));
            // The end-of-loading callback runs after the data refreshes. After that the processor
            // becomes the manager's e-file handler.
            processor.EndLoadingCallBack(taxEngine);
            taxEngine.NetfileEfileHandler = processor;
            taxEngine.Loading = false;
            // LinkedReturns is refreshed a second time, now with Loading false.
            taxEngine.RefreshTable(("LinkedReturns"));

            return processor;
        }


        /// <summary>
        /// Rebuilds the list for the current return and, when it is linked, also for the spouse's
        /// return.
        /// </summary>
        public static void InitListOfdependants()
        {
            TaxEngineManager taxEngine = CurrentEngineManager;
            InitListOfdependants(taxEngine);
            if (taxEngine.IsLinkedReturns)
            {
                InitListOfdependants(taxEngine.SpouseEngineMgr);
            }
        }

        /// <summary>
        /// Adds up the exp values of the DependExp rows whose fname matches exactly, skipping rows
        /// with a null name or amount. ForQC selects the sum of the non-negative differences exp -
        /// exp_qc instead.
        /// </summary>
        public static double DependExp(TaxEngineManager engMgr, string fname, bool ForQC )
        {
            double dep_exp_pro = 0d, dep_exp_pro_QC = 0d;
            foreach (var dr_aux in engMgr.DataCache.DependExp.Rows) //table rows
            {
                TaxDataRep.DependExpRow dr = dr_aux as TaxDataRep.DependExpRow;
                if (dr != null)
                {
  
                    if (! ( dr.IsfnameNull() || dr.IsexpNull() ) && fname.Equals( dr.fname) ){

                        dep_exp_pro += dr.exp;
                        // Each matching row gets exp_qcT written back, clamped at zero, even when
                        // ForQC is false. For example exp 500 and exp_qc 200 store 300, while exp
                        // 100 and exp_qc 150 store 0.
                        dr.exp_qcT = dr.exp - dr.exp_qc;
                        if (dr.exp_qcT < 0)
                            dr.exp_qcT = 0d;
                        dep_exp_pro_QC += dr.exp_qcT;
                    }
                }
            }
            return ForQC ? dep_exp_pro_QC : dep_exp_pro ;
        }

        /// <summary>
        /// Refills the T778 list from the dependants: clears child fields in existing rows, then
        /// writes one row per qualifying dependant in the order of the Dependant table.
        /// </summary>
        public static void InitListOfdependants(TaxEngineManager engMgr)
        {
            int index;
            foreach (var dr_aux in engMgr.DataCache.T778List.Rows) //tableT778 rows
            {
                DataRow  dr = dr_aux as DataRow;
                TaxDataRep.T778ListRow dr_child = dr as TaxDataRep.T778ListRow;
                    // Only rows with a non-null child are cleared. Other rows keep their values
                    // until the second pass overwrites them.
                    if (dr != null )
                if (!(dr_child.IschildNull()) ) { dr_child.child = ""; dr_child.dob = ""; dr_child.childQC = ""; dr_child.Rel = ""; dr_child.Rev = 0d; }


            }
            index = 0;
            // The dependant's expense total is looked up only when ProvSymbol is "01". Otherwise
            // it stays 0, so the branch below clears the QC columns.
            bool is_Alberta = engMgr.ProvSymbol.Equals("01");

            foreach (var dr_aux in engMgr.DataCache.Dependant.Rows) //tableDependant rows
            {
                DataRow dr = dr_aux as DataRow;
                TaxDataRep.DependantRow drCasted = dr as TaxDataRep.DependantRow;
                // Rows with a null dob or first name are skipped and do not use up a T778 index.
                if (dr != null &&  !(drCasted.IsdobNull() || drCasted.IsfnameNull())) { 
                if (drCasted.dob is string dob) {
                        double dep_exp_pro = 0d;
                        if (is_Alberta)
                        {
                            dep_exp_pro = DependExp(engMgr, drCasted.fname, true );
                        }

                        if (dob.Length != 0)
                        {   
                            // Age is 2021 minus the first four characters of dob read as a year. A
                            // dob shorter than four characters or with a non-numeric start throws.
                            // For example "2014-05-02" gives 7.
                            int age_dep = 2021 - System.Convert.ToInt32(dob.Substring(0,4));
                            bool isH = false;
                            // Three ways to qualify are tried in order. An infirm dependant of any
                            // non-negative age qualifies unless relat is one of the listed codes.
                            // Otherwise age 6 or below qualifies whatever relat is. Otherwise ages
                            // 7 to 16, or 17 and below when infirm equals NOYES, qualify with the
                            // same relat exclusions.
                            if ( (age_dep >= 0 ) && 
                                    (!drCasted.IsinfirmNull())
                                    && (drCasted.infirm.Equals(TaxConstants.YES) ))
                            {
                                    if ((drCasted.IsrelatNull() || (  !(drCasted.relat.Equals("AUN") 
                                        || drCasted.relat.Equals("AUN QC")
                                        || drCasted.relat.Equals("AUN QC2")
                                        || drCasted.relat.Equals("AUN QUÉBEC")
                                        || drCasted.relat.Equals("C") 
                                        || drCasted.relat.Equals("C QC")
                                        || drCasted.relat.Equals("BHE") 
                                        || drCasted.relat.Equals("J2C")) )) ){ isH = true; }
                            }
                            else if ( age_dep <= 6) { isH = true; }
                            else if ( (age_dep <= 16 ) && (age_dep > 6) || ((age_dep<=17)
                                            && (!drCasted.IsinfirmNull())
                                            && (drCasted.infirm.Equals(TaxConstants.NOYES)) ))
                            {  
                              
                                // A null relat counts as not excluded, so such a dependant
                                // qualifies in this branch.
                                if ( (drCasted.IsrelatNull() || (  !(drCasted.relat.Equals("AUN") 
                                     || drCasted.relat.Equals("AUN QC")
                                     || drCasted.relat.Equals("AUN QC2")
                                     || drCasted.relat.Equals("AUN QUÉBEC")
                                     || drCasted.relat.Equals("C") 
                                     || drCasted.relat.Equals("C QC")
                                     || drCasted.relat.Equals("BHE") 
                                     || drCasted.relat.Equals("J2C")) )) ){ isH = true; }
                            }
                            // Non-qualifying dependants add no row and leave index unchanged. For
                            // example, with ages 4, 19 and 10 the children aged 4 and 10 fill
                            // indexes 0 and 1.
                            if (isH)
                            {
                                // Builds "last first", or only the first name when the last name
                                // is null.
                                string lname = "";
                                if (!drCasted.IslnameNull())
                                {
                                    lname += drCasted.lname;
                                    lname += " ";
                                }
                                if (!drCasted.IsfnameNull())
                                {
                                    lname += drCasted.fname;
                                }
                                // When the list has no row at this index yet, values go through
                                // SetData on "T778 Row". Otherwise the existing typed row is
                                // edited in place.
                                if (engMgr.DataCache.T778List.Rows.Count <= index)
                                {
                                    engMgr.SetData(("T778 Row"), ("childname"), index, drCasted.child);
                                    if (!drCasted.IsdobNull())
                                    {
                                        engMgr.SetData(("T778 Row"), ("dob"), index, drCasted.dob);
                                    }
                                    // The QC columns are filled only when the expense total is
                                    // above 0.001, which rules out a zero total. Otherwise they
                                    // are blanked.
                                    if (dep_exp_pro > 0.001 )
                                    {
                                        engMgr.SetData(("T778 Row"), ("QC2childrelat22"), index, lname);
                                        if (!drCasted.IsrelatNull())
                                            engMgr.SetData(("T778 Row"), ("QC2childrelat21"), index, drCasted.relat);
                                        if (!drCasted.IsincNull())
                                            engMgr.SetData(("T778 Row"), ("QC2childrelat23"), index, drCasted.inc);
                                        if (!drCasted.IsQC275Null())
                                            engMgr.SetData(("T778 Row"), ("QC2childrelat221"), index, drCasted.QC275);
                                    }
                                    else
                                    {
                                        // These columns are blanked explicitly so that values left
                                        // from an earlier run do not remain.
                                        engMgr.SetData(("T778 Row"), ("QC2childrelat22"), index, "");
                                        engMgr.SetData(("T778 Row"), ("QC2childrelat21"), index, "");
                                        engMgr.SetData(("T778 Row"), ("QC2childrelat23"), index, 0d);
                                        engMgr.SetData(("T778 Row"), ("QC2childrelat221"), index, 0d);
                                    }
                                }
                                else
                                {
                                    // Existing rows are overwritten field by field. Fields whose
                                    // source value is null keep what the first pass left.
                                    TaxDataRep.T778ListRow dr_child = engMgr.DataCache.T778List.Rows[index] as TaxDataRep.T778ListRow;

                                    dr_child.child = drCasted.child;
                                    if (!drCasted.IsdobNull())
                                    {
                                        dr_child.dob = drCasted.dob;
                                    }
                                    // The same 0.001 test decides here whether the QC name,
                                    // relation and income values are set or cleared.
                                    if (dep_exp_pro > 0.001)
                                    {
                                        dr_child.childQC = lname;
                                        if (!drCasted.IsrelatNull())
                                            dr_child.Rel = drCasted.relat;
                                        if (!drCasted.IsincNull())
                                            dr_child.Rev = drCasted.inc;
                                        if (!drCasted.IsQC275Null())
                                            dr_child.RevQ = drCasted.QC275;
                                    }
                                    else
                                    {
                                        dr_child.childQC = "";
                                        dr_child.Rel = "";
                                        dr_child.Rev = dr_child.RevQ = 0;
                                    }
                                }
                                // Rows past the last qualifying dependant are not removed and keep
                                // what the first pass left.
                                index += 1;

                            }
                        }
                    }
                    }
            }
            }

    }
}
