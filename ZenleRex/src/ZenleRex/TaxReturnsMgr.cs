/*
 * Opens and creates 2021 tax returns and connects them to the engine and the host UI. The file
 * path opens a SQLite return file and retries with a password when the first attempt fails. It
 * loads the file's first user, and a linked spouse return when one is found, through
 * TaxApplication. It then builds a province-specific TaxProcessor for each return and reports the
 * results to the host through ITaxReturnsMgr. CurrentEngine reads
 * TaxApplication.CurrentEngineManager on every access, so the open and new-return paths activate
 * the spouse's SIN before building the spouse's processor and the primary SIN afterwards.
 * LoadedFiles stops one path from being opened twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Collections.Specialized;
using ZenleRex.TaxEngine2021;
using ZenleRex.Forms;

namespace ZenleRex
{
    /// <summary>
    /// Holds the open file, the active return id and the last-built processor for one host. Each
    /// public entry point sets the host's busy cursor and always clears it in a finally block.
    /// </summary>
    public class TaxReturnsMgr
    {
        /// <summary>
        /// Drives the year-specific file-name check in OpenFile.
        /// Convert.ToString(2021).Substring(2) yields "21", which is formatted through
        /// A.GS.R(1456).
        /// </summary>
        private const int taxYear = 2021;

        /// <summary>
        /// Receives every cursor change, error report, title update and explorer update made by
        /// this class.
        /// </summary>
        private ITaxReturnsMgr host;
        /// <summary>
        /// Return id from the latest TaxApplication.Load or Activate call. LoadTaxProcessor builds
        /// its processor for this id, so it must be set before that call.
        /// </summary>
        public int CurrentReturnId = 0;
        /// <summary>
        /// Set only after a file has fully loaded. BackupFile does nothing while it is null or
        /// empty.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Replaced on each LoadTaxProcessor call and in NewReturn. After a linked open it holds
        /// the primary return's processor, because the primary is loaded last.
        /// </summary>
        public TaxProcessor taxProcessor;
        /// <summary>
        /// Created on the first file open. A path is added only after a successful open. Matching
        /// uses string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        public StringCollection LoadedFiles;

        public TaxReturnsMgr(ITaxReturnsMgr retMgrInt)
        {
            // The host must be non-null; nearly every method calls it without a check.
            host = retMgrInt;    
        }
        
        /// <summary>
        /// Not cached, so after any activation it refers to whichever engine manager TaxApplication
        /// currently holds.
        /// </summary>
        private TaxEngineManager CurrentEngine
        {
            get { return TaxEngine2021.TaxApplication.CurrentEngineManager; }
        }

        /// <summary>
        /// Copies FileName to FileName + A.GS.R(72), deleting any earlier copy first. With verify
        /// set, it first opens and closes a driver on the file, using the engine password when one
        /// is set. If that open throws, the copy is skipped. Errors are reported only when verify
        /// is true; with false, as OpenFile calls it, every failure is silently ignored.
        /// </summary>
        private void BackupFile(bool verify)
        {
            if (FileName == null || FileName.Length == 0)
                return;
            try
            {
                if (verify)
                {
                    SQLiteDbDriver driver;
                    if (CurrentEngine.Password != null && CurrentEngine.Password.Length != 0)
                        driver = new SQLiteDbDriver(FileName, CurrentEngine.Password);
                    else
                        driver = new SQLiteDbDriver(FileName);
                    driver.Open();
                    driver.Close();
                    driver = null;
                    GC.Collect();
                }
                // The same name is what OpenFile checks for when a password retry fails.
                string backupName = FileName + A.GS.R(72);
                if (File.Exists(backupName))
                    File.Delete(backupName);
                File.Copy(FileName, backupName);
            }
            catch (Exception ex)
            {
                // The same text goes into both message arguments.
                if (verify) host.ReportError(A.GS.R(87) + ex.Message, A.GS.R(87) + ex.Message, TaxEngineSeverity.Error);
            }
        }

        /// <summary>
        /// Builds the processor for CurrentReturnId without clearing inputs. The engine's
        /// PrintMappingTable is updated only when a processor results, so a failed pick leaves the
        /// previous table in place.
        /// </summary>
        private void LoadTaxProcessor(bool refreshForms, bool clearInputs)
        {
            taxProcessor = CreateTaxProcessor(refreshForms, CurrentReturnId, clearInputs);
            if (taxProcessor != null)
                CurrentEngine.PrintMappingTable = taxProcessor.GetProvNetFileTable();
        }

        /// <summary>
        /// Reads the province field (table A.GS.R(319)) of the given return, normalises two forms
        /// of it, and picks the matching processor. The engine's Loading flag stays true while the
        /// processor is built and the tables are refreshed. It is cleared before the linked-return
        /// tables are refreshed. refreshForms is passed to QuebecTaxProcessor, and it also triggers
        /// the loaded-form and linked-table refreshes.
        /// </summary>
        internal TaxProcessor CreateTaxProcessor(bool refreshForms, int returnId, bool clearInputs)
        {
            string province = CurrentEngine.GetData(returnId, A.GS.R(319), A.GS.R(336)).ToString();
            CurrentEngine.Loading = true;
            TaxProcessor processor = null;
            // A value starting with A.GS.R(353) becomes A.GS.R(372), which is the string the
            // NovascotiaTaxProcessor case accepts.
            if (province.StartsWith(A.GS.R(353)))
                province = A.GS.R(372);
            // A value containing A.GS.R(395) becomes A.GS.R(422), the string accepted by the first
            // PEITaxProcessor case. This test runs after the previous one, so it can rewrite that
            // result too.
            if (province.Contains(A.GS.R(395)))
                province = A.GS.R(422);
            // A.QS.R(province) selects a case, and each case then compares the full string, so a
            // value that reaches a case but differs in text leaves processor null. Several
            // processors (BC, Newfoundland, PEI, Nova Scotia, New Brunswick, NWT) accept two
            // different strings. Only the Quebec processor receives refreshForms.
            switch (A.QS.R(province))
            {
                case 1019545975u:
                    if (province == A.GS.R(463))
                        processor = new OntarioTaxProcessor(CurrentEngine, returnId);
                    break;
                case 1354770810u:
                    if (province == A.GS.R(478))
                        processor = new AlbertaTaxProcessor(CurrentEngine, returnId);
                    break;
                case 2059598132u:
                    if (province == A.GS.R(493))
                        processor = new BCTaxProcessor(CurrentEngine, returnId);
                    break;
                case 434200526u:
                    if (province == A.GS.R(526))
                        processor = new BCTaxProcessor(CurrentEngine, returnId);
                    break;
                case 1263595450u:
                    if (province == A.GS.R(567))
                        processor = new NewfoundlandTaxProcessor(CurrentEngine, returnId);
                    break;
                case 2034537175u:
                    if (province == A.GS.R(618))
                        processor = new NewfoundlandTaxProcessor(CurrentEngine, returnId);
                    break;
                case 3888651756u:
                    if (province == A.GS.R(422))
                        processor = new PEITaxProcessor(CurrentEngine, returnId);
                    break;
                case 4104628842u:
                    if (province == A.GS.R(665))
                        processor = new PEITaxProcessor(CurrentEngine, returnId);
                    break;
                case 4138268294u:
                    if (province == A.GS.R(372))
                        processor = new NovascotiaTaxProcessor(CurrentEngine, returnId);
                    break;
                case 4165112141u:
                    if (province == A.GS.R(704))
                        processor = new NovascotiaTaxProcessor(CurrentEngine, returnId);
                    break;
                case 64368371u:
                    if (province == A.GS.R(733))
                        processor = new NewBrunswickTaxProcessor(CurrentEngine, returnId);
                    break;
                case 199734369u:
                    if (province == A.GS.R(760))
                        processor = new NewBrunswickTaxProcessor(CurrentEngine, returnId);
                    break;
                case 2001657675u:
                    if (province == A.GS.R(795))
                        processor = new QuebecTaxProcessor(CurrentEngine, returnId, refreshForms);
                    break;
                case 1413228666u:
                    if (province == A.GS.R(806))
                        processor = new ManitobaTaxProcessor(CurrentEngine, returnId);
                    break;
                case 671431394u:
                    if (province == A.GS.R(823))
                        processor = new SaskatchewanTaxProcessor(CurrentEngine, returnId);
                    break;
                case 2137135465u:
                    if (province == A.GS.R(848))
                        processor = new NWTTaxProcessor(CurrentEngine, returnId);
                    break;
                case 1815492558u:
                    if (province == A.GS.R(891))
                        processor = new NWTTaxProcessor(CurrentEngine, returnId);
                    break;
                case 920181905u:
                    if (province == A.GS.R(942))
                        processor = new YukonTaxProcessor(CurrentEngine, returnId);
                    break;
                case 2280239680u:
                    if (province == A.GS.R(953))
                        processor = new NunavutTaxProcessor(CurrentEngine, returnId);
                    break;
            }
            // Fallbacks run only when no case matched. A value that starts with A.GS.R(968) and
            // ends with A.GS.R(973) still gets the Quebec processor.
            if (processor == null)
            {
                if (province.StartsWith(A.GS.R(968)) && province.EndsWith(A.GS.R(973)))
                    processor = new QuebecTaxProcessor(CurrentEngine, returnId, refreshForms);
                else
                {
                    // The engine's own pick (TaxApplication.CreateProcessor, by the ProvId code) serves
                    // where the codes above match none; it throws on a code it does not know.
                    try
                    {
                        processor = TaxApplication.CreateProcessor(CurrentEngine, returnId);
                        CurrentEngine.Loading = true;
                    }
                    catch (Exception)
                    {
                    // When the province is non-empty it is placed between A.GS.R(1108) and
                    // A.GS.R(1121) in the message; otherwise A.GS.R(1105) is appended. Processor
                    // stays null after this report.
                    host.ReportError(A.GS.R(980) + (!String.IsNullOrEmpty(province) ? A.GS.R(1108) + province + A.GS.R(1121) : A.GS.R(1105)),
                        A.GS.R(1126), TaxEngineSeverity.Error);
                    }
                }
            }
            // Clears inputs on the processor chosen above before the refreshes below run.
            if (clearInputs)
                processor.ClearInputFields();
            // Dependants are re-initialised for the current engine each time, before any table
            // refresh.
            TaxApplication.InitListOfdependants(CurrentEngine);
            if (refreshForms)
            {
                // These three form types refresh only when refreshForms is set, as NewReturn
                // requests for a new spouse return and for the primary.
                TaxFormT2124Processor.RefreshLoadedForms(CurrentEngine);
                TaxFormT776Processor.RefreshLoadedForms(CurrentEngine);
                TaxFormT2042Processor.RefreshLoadedForms(CurrentEngine);
            }
            // Fixed refresh order: table A.GS.R(1251), the whole return, table A.GS.R(1272), and
            // finally table A.GS.R(319).
            CurrentEngine.RefreshTable(A.GS.R(1251));
            CurrentEngine.RefreshReturn();
            CurrentEngine.RefreshTable(A.GS.R(1272));
            // The A.GS.R(1287) table is refreshed only when its A.GS.R(1292) value exceeds 0.0001.
            // A zero, or a rounding residue below that, skips it.
            if (CurrentEngine.GetValue(A.GS.R(1287), A.GS.R(1292)) > 0.0001)
                CurrentEngine.RefreshTable(A.GS.R(1287), A.GS.R(1292), 0, A.GS.R(282));
            CurrentEngine.RefreshTable(A.GS.R(319));
            // Cleared here, before the linked refresh, so those refreshes run with Loading false.
            CurrentEngine.Loading = false;
            
            // For linked returns with refreshForms set, three tables are refreshed. Each has
            // EntryTableName set to that table first. A failure in any of them is ignored, and the
            // finally block restores EntryTableName to A.GS.R(282) either way.
            try
            {
                if (CurrentEngine.IsLinkedReturns && refreshForms)
                {
                    CurrentEngine.EntryTableName = A.GS.R(1305);
                    CurrentEngine.RefreshTable(A.GS.R(1305));

                    CurrentEngine.EntryTableName = A.GS.R(1310);
                    CurrentEngine.RefreshTable(A.GS.R(1310));

                    CurrentEngine.EntryTableName = A.GS.R(1323);
                    CurrentEngine.RefreshTable(A.GS.R(1323));
                }
            }
            catch (Exception) { }
            finally
            {
                CurrentEngine.EntryTableName = A.GS.R(282);
            }
            
            return processor;
        }

        /// <summary>
        /// Opens a return file and returns true only when the return has been loaded and shown. It
        /// returns false without a message when the path is already in LoadedFiles. Every other
        /// failure is reported to the host, except the no-dialog password cases. Those end in false
        /// without a message, and when a backup copy exists they set host.OpeningBackupFile. On
        /// success it adds the path to LoadedFiles, calls InitT183, and writes a silent backup
        /// copy.
        /// </summary>
        public bool OpenFile(string fname)
        {
            if (!File.Exists(fname))
            {
                host.SetCursor(false);
                host.ReportError(A.GS.R(1334) + fname, A.GS.R(1375) + fname, TaxEngineSeverity.Error);
                return false;
            }

            if (LoadedFiles == null)
                LoadedFiles = new StringCollection();

            foreach (string loaded in LoadedFiles)
            {
                if (loaded.Equals(fname))
                    return false;
            }

            // Cleared before anything is loaded, so forms cached from a previous return are not
            // reused.
            ZenleRexFedForms.ClearFormsCache();

            string password = "";
            bool openDatabase = true;
            try
            {
                host.SetCursor(true);
                if (fname != null)
                {
                    int sin;
                    try
                    {
                        int primarySin;
                        int spouseSin;
                        if (openDatabase)
                        {
                            bool notOpened = true;
                            // The first attempt opens without a password. A password-protected
                            // file fails here and enters the retry loop below.
                            SQLiteDbDriver driver = new SQLiteDbDriver(fname);
                            string productType = A.GS.R(282);
                            List<UserId> users;
                            try
                            {
                                driver.Open();
                                notOpened = false;
                                productType = driver.ProductType;
                                // Enterprise hosts without DB services accept any of three schema
                                // kinds, tried in order. Only the failure of the last
                                // (EnterpriseService) escapes. Every other host accepts only
                                // Enterprise.
                                if (host.Enterprise && !host.DBServicesEnabled)
                                {
                                    try
                                    {
                                        SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            SchemaVersion.VersionCheck(driver, ProductVersionType.EnterpriseClient);
                                        }
                                        catch
                                        {
                                            SchemaVersion.VersionCheck(driver, ProductVersionType.EnterpriseService);
                                        }
                                    }
                                }
                                else
                                    SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise);

                            }
                            catch (Exception openError)
                            {
                                // Example: with taxYear 2021 the formatted suffix comes from "21".
                                // A lower-cased name ending in that suffix plus A.GS.R(1465) or
                                // A.GS.R(1468) gets the year message, and the method stops without
                                // retrying.
                                bool ignoreError = false;
                                string yearSuffix = string.Format(A.GS.R(1456), Convert.ToString(taxYear).Substring(2));
                                if (fname.ToLower().EndsWith(yearSuffix + A.GS.R(1465)) || fname.ToLower().EndsWith(yearSuffix + A.GS.R(1468)))
                                {
                                    host.SetCursor(false);
                                    host.ReportError(A.GS.R(1471) + taxYear.ToString() + A.GS.R(1508) + taxYear.ToString() + A.GS.R(1607),
                                        A.GS.R(1694) + taxYear.ToString() + A.GS.R(1769) + taxYear.ToString() + A.GS.R(1880),
                                        TaxEngineSeverity.Error);
                                    return false;
                                }
                                // Names ending in A.GS.R(1961) also stop here with their own
                                // message instead of the password retry.
                                if (fname.ToLower().EndsWith(A.GS.R(1961)))
                                {
                                    host.ReportError(A.GS.R(1970),
                                        A.GS.R(2272),
                                        TaxEngineSeverity.Error);
                                    return false;
                                }
                                string message = openError.Message;
                                if (!ignoreError)
                                {
                                    // Any error is rethrown to the load-error handler below,
                                    // except one from a driver that never opened whose message
                                    // equals A.GS.R(2658). Only that exact message leads to the
                                    // password prompts.
                                    if (!notOpened || !message.Equals(A.GS.R(2658)))
                                    {
                                        throw;
                                    }
                                }
                                string prompt = "";
                                string backupPath = "";
                                // Each pass clears message, so the loop ends after a success or a
                                // break. It repeats only when a retry fails again with the exact
                                // A.GS.R(2658) message.
                                while (message.Equals(A.GS.R(2658)))
                                {
                                    message = "";
                                    // Without a password dialog, the host's stored password is
                                    // used. Null or empty ends the open with false and no message.
                                    if (!host.SupportsGetPassword)
                                    {
                                        if (host.Password == "" || host.Password == null)
                                            return false;
                                        password = host.Password;
                                        // Tries the original file with the stored password. On
                                        // success, continue ends the loop because message is
                                        // empty. On failure, if a backup copy exists,
                                        // host.OpeningBackupFile is set and false is returned.
                                        // Otherwise the loop is left with notOpened still true.
                                        if (!host.OpeningBackupFile)
                                        {
                                            try
                                            {
                                                driver = new SQLiteDbDriver(fname, password);
                                                driver.Open();
                                                notOpened = false;
                                                productType = driver.ProductType;
                                                continue;
                                            }
                                            catch (Exception retryError)
                                            {
                                                message = retryError.Message;
                                                if (File.Exists(fname + A.GS.R(72)))
                                                {
                                                    host.OpeningBackupFile = true;
                                                    return false;
                                                }
                                                break;
                                            }
                                        }
                                        // When host.OpeningBackupFile is already set, the backup
                                        // copy is opened with the stored password instead. fname
                                        // is not changed, so FileName and LoadedFiles still record
                                        // the original path.
                                        if (host.OpeningBackupFile)
                                        {
                                            string backupName = fname + A.GS.R(72);
                                            try
                                            {
                                                driver = new SQLiteDbDriver(backupName, password);
                                                driver.Open();
                                                notOpened = false;
                                                productType = driver.ProductType;
                                            }
                                            catch (Exception backupError)
                                            {
                                                message = backupError.Message;
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // GetPassword's choice selects the outcome: 0 cancels with
                                        // false, 2 opens backupPath instead of fname, and any
                                        // other value retries fname. productType is not refreshed
                                        // on this path.
                                        try
                                        {
                                            int choice;
                                            password = host.GetPassword(prompt, backupPath, out choice);
                                            if (choice == 0)
                                                return false;
                                            if (choice == 2)
                                                fname = backupPath;
                                            driver = new SQLiteDbDriver(fname, password);
                                            driver.Open();
                                            notOpened = false;
                                        }
                                        catch (Exception passwordError)
                                        {
                                            // A failed try builds the next prompt in the current
                                            // form language. When a backup copy exists, a hint is
                                            // appended and backupPath is set so choice 2 can use
                                            // it. On the first pass both prompt and backupPath are
                                            // empty.
                                            message = passwordError.Message;
                                            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                                                prompt = A.GS.R(2675);
                                            else prompt = A.GS.R(3005);
                                            string backupName = fname + A.GS.R(72);
                                            if (File.Exists(backupName))
                                            {
                                                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                                                    prompt += A.GS.R(3271);
                                                else prompt += A.GS.R(3403);
                                                backupPath = backupName;
                                            }
                                        }
                                    }
                                }
                            }
                            // Reached after a break with the file unopened. A final open with the
                            // current password and an Enterprise schema check either succeeds or
                            // throws to the load-error handler below.
                            if (notOpened)
                            {
                                driver = new SQLiteDbDriver(fname, password);
                                driver.Open();
                                SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise);
                                notOpened = false;
                                productType = driver.ProductType;
                            }
                            // The first listed user is treated as the primary return. An empty
                            // list raises a language-specific error that goes to the handler
                            // below.
                            users = driver.ListUsers(null);
                            if (users.Count == 0)
                                throw new Exception(TaxApplication.taxFormLanguage == TaxFormLanguage.French ? A.GS.R(3697) : A.GS.R(3537));
                            if (host.TaxFileExplorer != null)
                            {
                                // Refuses a primary SIN that the explorer already shows, closing
                                // this driver before returning.
                                if (host.TaxFileExplorer.SinExists(users[0].SIN))
                                {
                                    host.SetCursor(false);
                                    CurrentEngine.ReportError(TaxEngineSeverity.Error, MSGID.ERROR_RETURN_EXISTS_ALREADY);
                                    driver.Close();
                                    return false;
                                }
                            }
                            // Loads the first user's return, activates it, then stores the
                            // password and product type on the now-current engine. Loading is left
                            // true here.
                            CurrentReturnId = TaxApplication.Load(driver, users[0]);
                            TaxApplication.Activate(users[0].SIN);
                            CurrentEngine.Password = password;
                            CurrentEngine.Loading = true;
                            string linkStatus = CurrentEngine.GetString(A.GS.R(319), A.GS.R(3885));
                            CurrentEngine.ProductType = productType;
                            // When the link status equals A.GS.R(3910), the partner SIN in field
                            // A.GS.R(3917) is looked up among this file's users. If it is found,
                            // the spouse return is loaded and the two engines link to each other.
                            // If not, the status is reset to A.GS.R(3936), the link flag is
                            // cleared and the host is told.
                            if (linkStatus.Equals(A.GS.R(3910)))
                            {
                                int linkedSin = Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917)));
                                UserId spouseUser = null;
                                foreach (UserId candidate in users)
                                {
                                    if (candidate.SIN == linkedSin)
                                    {
                                        spouseUser = candidate;
                                        break;
                                    }
                                }
                                if (spouseUser != null)
                                {
                                    TaxEngineManager spouseEngine = TaxApplication.EngineForId(TaxApplication.Load(driver, spouseUser));
                                    spouseEngine.Loading = true;
                                    spouseEngine.Password = password;
                                    spouseEngine.LinkReturns(CurrentEngine.SIN);
                                    CurrentEngine.LinkReturns(spouseUser.SIN);
                                    CurrentEngine.ProductType = productType;
                                }
                                else
                                {
                                    CurrentEngine.SetData(A.GS.R(319), A.GS.R(3885), A.GS.R(3936));
                                    CurrentEngine.IsLinkedReturns = false;
                                    host.ReportError(A.GS.R(3941), A.GS.R(4077), TaxEngineSeverity.Error);
                                }
                            }
                        }
                        // Runs after the link step so that both the primary SIN and, when linked,
                        // the spouse SIN are checked against the explorer. On a match the host
                        // selects the existing return. The database is closed unless the host is
                        // Enterprise with DB services, and both engines are closed.
                        primarySin = Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(4211)));
                        spouseSin = -1;
                        if (CurrentEngine.IsLinkedReturns)
                            spouseSin = Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917)));
                        if (host.TaxFileExplorer != null)
                        {
                            if (host.TaxFileExplorer.SinExists(primarySin) ||
                                (spouseSin != -1 && host.TaxFileExplorer.SinExists(spouseSin)))
                            {
                                host.SetCursor(false);
                                CurrentEngine.ReportError(TaxEngineSeverity.Error, MSGID.ERROR_RETURN_EXISTS_ALREADY);
                                host.ReturnSelected(primarySin, taxProcessor);
                                if (!host.Enterprise || !host.DBServicesEnabled)
                                    CurrentEngine.CloseDb();
                                CurrentEngine.Close();
                                if (spouseSin != -1)
                                    TaxApplication.Engine(spouseSin).Close();
                                return false;
                            }
                        }
                    }
                    catch (Exception loadError)
                    {
                        host.SetCursor(false);
                        if(fname.Substring(fname.Length-4).ToUpper().Equals(A.GS.R(4218)))
                            host.ReportError(A.GS.R(4227), A.GS.R(4527), TaxEngineSeverity.Error);
                        else if (loadError.Message.Contains(A.GS.R(4909)))
                        {
                            host.ReportError(A.GS.R(4938) + fname + DescribeOpenError(loadError),
                                A.GS.R(4969) + fname + DescribeOpenError(loadError), TaxEngineSeverity.Error);
                        }
                        else if(loadError.Message.Contains(A.GS.R(5022)) || loadError.Message.Contains(A.GS.R(5051)))
                        {
                             host.ReportError(A.GS.R(4938) + fname + DescribeDatabaseError(loadError),
                                A.GS.R(4969) + fname + DescribeDatabaseError(loadError), TaxEngineSeverity.Error);
                        }
                        else
                           host.ReportError(A.GS.R(4938) + fname + A.GS.R(5088) + loadError.Message +
                                A.GS.R(5123) + Environment.Version.ToString(),
                                A.GS.R(4969) + fname + A.GS.R(5164) + loadError.Message, TaxEngineSeverity.Error);
                        return false;
                    }
                    finally
                    {
                        host.SetCursor(false);
                    }
                    // Set only after loading succeeded, so BackupFile and the title use the file
                    // that actually loaded.
                    FileName = fname;

                    host.CreateReturnUI();

                    // The display name joins two fields with A.GS.R(5228). A missing field yields
                    // null from ?., which concatenates as an empty string.
                    string returnName = CurrentEngine.GetData(A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) +
                        CurrentEngine.GetData(A.GS.R(319), A.GS.R(5231))?.ToString();
                    string title = A.GS.R(5248);
                    host.SetTitle(title + A.GS.R(5269) + returnName + A.GS.R(5284) + FileName);
                    CurrentEngine.AddFileToHistory(FileName);
                    sin = Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(4211)));
                    // For a linked pair, the spouse is activated first. Its A.GS.R(3917) field is
                    // pointed back at the primary SIN, and its processor is built and added to the
                    // explorer. After this block the primary is activated, so taxProcessor ends as
                    // the primary's processor.
                    if (CurrentEngine.IsLinkedReturns)
                    {
                        int spouseId = CurrentEngine.SpouseReturnId;
                        string spouseName = CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) +
                            CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5231))?.ToString();
                        int spouseReturnSin = Convert.ToInt32(CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(4211)));
                        CurrentReturnId = TaxApplication.Activate(spouseReturnSin);
                        // Keeps the spouse's partner field consistent with the primary SIN read
                        // just above.
                        if (Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917))) != sin)
                        {
                            CurrentEngine.SetData(A.GS.R(319), A.GS.R(3917), sin);
                        }
                        LoadTaxProcessor(false, false);
                        CurrentEngine.RefreshTable(A.GS.R(5291));
                        if (host.TaxFileExplorer != null)
                            host.TaxFileExplorer.AddReturn(spouseName, spouseReturnSin, taxProcessor);
                    }
                    CurrentReturnId = TaxApplication.Activate(sin);
                    LoadTaxProcessor(false, false);
                    if (CurrentEngine.IsLinkedReturns)
                        CurrentEngine.RefreshTable(A.GS.R(5291));
                    // Called a second time, after both processors exist.
                    host.CreateReturnUI();
                    if (CurrentEngine.IsLinkedReturns)
                    {
                        sin = CurrentEngine.SIN;
                        if (host.TaxFileExplorer != null)
                            host.TaxFileExplorer.LinkReturn(CurrentEngine.ReturnName, returnName, sin, taxProcessor);
                        // Activating the spouse and then the primary leaves the primary as the
                        // current engine.
                        TaxApplication.Activate(Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917))));
                        TaxApplication.Activate(sin);
                    }
                    else
                    {
                        if (host.TaxFileExplorer != null)
                            host.TaxFileExplorer.AddReturn(returnName, sin, taxProcessor);
                    }
                    host.ReturnLoaded(false);
                    // Silent backup of the file just opened. Failures here are not reported.
                    BackupFile(false);
                }
                LoadedFiles.Add(fname);
                host.InitT183();
                return true;
            }
            finally
            {
                host.SetCursor(false);
            }
        }
        /// <summary>
        /// Loads a return from a driver that is already open, such as a database connection. Unlike
        /// the file path, this overload does no password handling, backup, file history or
        /// LoadedFiles entry. Linking, processor building and explorer updates follow the same
        /// spouse-first order. An ArgumentException yields false; other exceptions propagate after
        /// the cursor is reset.
        /// </summary>
        public bool OpenFile(DbDriverInterface driver, UserId user)
        {
            try
            {
                host.SetCursor(true);
                if (host.TaxFileExplorer != null)
                {
                    if (host.TaxFileExplorer.SinExists(user.SIN))
                    {
                        host.SetCursor(false);
                        CurrentEngine.ReportError(TaxEngineSeverity.Error, MSGID.ERROR_RETURN_EXISTS_ALREADY);
                        return false;
                    }
                }
                ZenleRexFedForms.ClearFormsCache();
                CurrentReturnId = TaxApplication.Load(driver, user);
                TaxEngineManager engine = TaxApplication.Engine(user.SIN);
                // Same link check as the file path. Here an unmatched partner SIN is cleared
                // without telling the host.
                if (engine.GetString(A.GS.R(319), A.GS.R(3885)).Equals(A.GS.R(3910)))
                {
                    int linkedSin = Convert.ToInt32(engine.GetData(A.GS.R(319), A.GS.R(3917)));
                    UserId spouseUser = null;
                    foreach (UserId candidate in driver.ListUsers(null))
                    {
                        if (candidate.SIN == linkedSin)
                        {
                            spouseUser = candidate;
                            break;
                        }
                    }
                    if (spouseUser != null)
                    {
                        TaxEngineManager spouseEngine = TaxApplication.EngineForId(TaxApplication.Load(driver, spouseUser));
                        spouseEngine.LinkReturns(engine.SIN);
                        engine.LinkReturns(spouseEngine.SIN);
                    }
                    else
                    {
                        engine.IsLinkedReturns = false;
                        engine.SetData(A.GS.R(319), A.GS.R(3885), A.GS.R(3936));
                    }
                }
                TaxApplication.Activate(user.SIN);
                host.CreateReturnUI();
                string returnName = CurrentEngine.GetData(A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) +
                    CurrentEngine.GetData(A.GS.R(319), A.GS.R(5231))?.ToString();
                host.SetTitle(A.GS.R(5302) + returnName);
                int sin = Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(4211)));
                if (CurrentEngine.IsLinkedReturns)
                {
                    int spouseId = CurrentEngine.SpouseReturnId;
                    // A SpouseReturnId of -1 means no spouse return exists, so the link flag is
                    // dropped.
                    if (spouseId != -1)
                    {
                        string spouseName = CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) +
                            CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5231))?.ToString();
                        int spouseReturnSin = Convert.ToInt32(CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(4211)));
                        CurrentReturnId = TaxApplication.Activate(spouseReturnSin);
                        if (Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917))) != sin)
                            CurrentEngine.SetData(A.GS.R(319), A.GS.R(3917), sin);
                        LoadTaxProcessor(false, false);
                        if (host.TaxFileExplorer != null)
                            host.TaxFileExplorer.AddReturn(spouseName, spouseReturnSin, taxProcessor);
                        // Flags the spouse's processor before taxProcessor is replaced by the
                        // primary's below.
                        if (taxProcessor != null)
                            taxProcessor.NewReturn = false;
                    }
                    else
                        CurrentEngine.IsLinkedReturns = false;
                }
                CurrentReturnId = TaxApplication.Activate(sin);
                LoadTaxProcessor(false, false);
                if (CurrentEngine.IsLinkedReturns)
                {
                    sin = CurrentEngine.SIN;
                    if (host.TaxFileExplorer != null)
                        host.TaxFileExplorer.LinkReturn(CurrentEngine.ReturnName, returnName, sin, taxProcessor);
                    TaxApplication.Activate(Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917))));
                    TaxApplication.Activate(sin);
                }
                else
                {
                    if (host.TaxFileExplorer != null)
                        host.TaxFileExplorer.AddReturn(returnName, sin, taxProcessor);
                }
                // Applies to the primary's processor, which taxProcessor now holds.
                if (taxProcessor != null)
                    taxProcessor.NewReturn = false;
                return true;
            }
            catch (ArgumentException)
            {
            }
            finally
            {
                host.SetCursor(false);
            }
            return false;
        }

        /// <summary>
        /// Any language other than English gets the A.GS.R(5359) prefix, and English gets
        /// A.GS.R(5805). The exception message is appended in both cases.
        /// </summary>
        public static string DescribeOpenError(Exception error)
        {
            if (TaxApplication.taxFormLanguage != TaxFormLanguage.English)
                return A.GS.R(5359) + error.Message;
            else
                return A.GS.R(5805) + error.Message;
        }

        /// <summary>
        /// Same language split as DescribeOpenError, with its own two prefixes, for errors whose
        /// text points to the database.
        /// </summary>
        internal static string DescribeDatabaseError(Exception error)
        {
            if (TaxApplication.taxFormLanguage != TaxFormLanguage.English)
                return A.GS.R(6179) + error.Message;
            else
                return A.GS.R(6677) + error.Message;
        }

        /// <summary>
        /// Sets up a return that has just been entered rather than opened. Nothing happens unless
        /// both name fields are non-empty and the SIN is non-zero. A linked spouse is processed
        /// first with refreshForms true and has credits claimed. The primary then gets its
        /// processor, explorer entry and title. Finally the credit claims are adjusted by comparing
        /// the two returns' A.GS.R(7105)/A.GS.R(7132) values.
        /// </summary>
        public void NewReturn()
        {
            int sin = CurrentEngine.GetInt(A.GS.R(319), A.GS.R(4211));
            if (CurrentEngine.GetData(A.GS.R(319), A.GS.R(5209)).ToString().Length == 0 ||
                CurrentEngine.GetData(A.GS.R(319), A.GS.R(5231)).ToString().Length == 0 ||
                sin == 0)
                return;
            try
            {
                ZenleRexFedForms.ClearFormsCache();
                host.SetCursor(true);
                host.CreateReturnUI();
                double spouseValue = 0;
                if (CurrentEngine.IsLinkedReturns)
                {
                    int spouseId = CurrentEngine.SpouseReturnId;
                    if (spouseId != -1)
                    {
                        string spouseName = CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) +
                            CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(5231))?.ToString();
                        int spouseSin = Convert.ToInt32(CurrentEngine.GetData(spouseId, A.GS.R(319), A.GS.R(4211)));
                        CurrentEngine.Activate(spouseSin);
                        // The spouse's partner field is filled with the primary SIN only when it
                        // is still 0; an existing value is kept.
                        if (Convert.ToInt32(CurrentEngine.GetData(A.GS.R(319), A.GS.R(3917))) == 0)
                        {
                            CurrentEngine.SetData(A.GS.R(319), A.GS.R(3917), sin);
                        }
                        taxProcessor = CreateTaxProcessor(true, spouseId, false);
                        host.TaxFileExplorer.AddReturn(spouseName, spouseSin, taxProcessor);
                        // The spouse's value is captured before the primary is activated. It is
                        // later stored in A.GS.R(7160) on both returns and compared with the
                        // primary's value.
                        spouseValue = CurrentEngine.GetValue(A.GS.R(7105), A.GS.R(7132));
                        taxProcessor.ClaimCredits(true);
                        CurrentEngine.SetData(A.GS.R(1272), A.GS.R(7147), TaxFormProcessor.CurrentVersion);
                    }
                    else
                        CurrentEngine.UnlinkReturns();
                }
                CurrentEngine.Activate(sin);
                if (CurrentEngine.IsLinkedReturns)
                {
                    CurrentEngine.SetData(A.GS.R(319), A.GS.R(7160), spouseValue);
                }
                LoadTaxProcessor(true, false);
                string returnName = CurrentEngine.GetData(A.GS.R(319), A.GS.R(5209))?.ToString() + A.GS.R(5228) + CurrentEngine.GetData(A.GS.R(319), A.GS.R(5231))?.ToString();
                CurrentEngine.SetData(A.GS.R(1272), A.GS.R(7147), TaxFormProcessor.CurrentVersion);
                // Because + binds tighter than ?:, Enterprise hosts show A.GS.R(5302) alone, and
                // only other hosts get the return name appended to A.GS.R(7191).
                host.SetTitle(host.Enterprise ? A.GS.R(5302) : A.GS.R(7191) + returnName);
                // An entered return has no file, so it is removed from file history, along with
                // the spouse's when linked.
                CurrentEngine.RemoveFileFromHistory();
                if (CurrentEngine.IsLinkedReturns)
                {
                    CurrentEngine.SpouseEngineMgr.RemoveFileFromHistory();
                    host.TaxFileExplorer.LinkReturn(CurrentEngine.ReturnName, returnName, sin, taxProcessor);
                }
                else
                    host.TaxFileExplorer.AddReturn(returnName, sin, taxProcessor);
                // Provincial credits are claimed here only for a processor that reports IsMaried
                // as false.
                if (!taxProcessor.IsMaried)
                {
                    taxProcessor.ClaimProvincialCredits(true);
                }
                // true marks a new return, while OpenFile passes false.
                host.ReturnLoaded(true);
                // Example: a primary value of 500 against a spouse value of 300 claims credits
                // again on the primary. At 300 each, or less on the primary's side, no second
                // claim is made.
                if (CurrentEngine.IsLinkedReturns)
                {
                    double currentValue = CurrentEngine.GetValue(A.GS.R(7105), A.GS.R(7132));
                    CurrentEngine.SetData(CurrentEngine.SpouseReturnId, A.GS.R(319), A.GS.R(7160), spouseValue);
                    if (currentValue > spouseValue)
                    {
                        taxProcessor.ClaimCredits(true);
                    }
                }
                // Table A.GS.R(7226) is refreshed only when either multi-value field is positive.
                if (CurrentEngine.GetMultiValue(A.GS.R(7226), A.GS.R(7241)) > 0 ||
                    CurrentEngine.GetMultiValue(A.GS.R(7226), A.GS.R(7254)) > 0)
                {
                    CurrentEngine.RefreshTable(A.GS.R(7226));
                }
                host.InitT183();
            }
            finally
            {
                host.SetCursor(false);
            }
        }
    }
}
