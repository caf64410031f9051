/*
 * Builds the federal netfile output for a return and keeps filing snapshots and history in the
 * engine's database. GenIF walks a table of field definitions and joins each non-empty value into
 * one string. The RTLine helpers build return lines, and most of them also record each value
 * through SaveField into the in-memory tables MR and XR. InitSnapShot must run first: it loads the
 * sequence row AR and the counters UR and QR, and resets MR and XR. SaveSnapShot then writes the
 * collected values to the database and stores the advanced counters, and ClearSnapShot deletes the
 * saved rows and resets those counters to zero.
 */
using System;
using System.Text;
using System.Data;
using System.Xml.Schema;
using ZenleRex.TaxEngine2021.CRAXML;
using A;
using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Builds one string from every row of abt whose MU.R(3674) column is non-empty. The rows
        /// are read by their MU.R(3730) table name, MU.R(3674) column name and MU.R(3741) field
        /// code. The MU.R(3681) type column picks one of five formatting branches, and a row whose
        /// type matches none of them adds nothing. Entries are joined with MU.R(221), and an empty
        /// string means no row produced an entry.
        /// </summary>
        private string GenIF(DataTable abt)
        {
            double Value;
            string s;
            int i;
            // The first flag puts the separator only between entries, never before the first one
            // or after the last one.
            bool first = true;

            String Result = "";

            foreach (DataRow r in abt.Rows)
            {
                // A row with no column name has no value to look up, so it is skipped.
                if (r[MU.R(3674)].ToString().Length == 0)
                    continue;

                string type = r[MU.R(3681)].ToString();

                if (type == MU.R(3690))
                {
                    // When the MU.R(3700) column holds MU.R(3721), the value is combined through
                    // GetMultiValue. Otherwise a single value is read with GetValue.
                    if (r[MU.R(3700)].Equals(MU.R(3721)))
                        Value = GetMultiValue(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());
                    else
                        Value = GetValue(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());

                    Value = Math.Round(Value, 2);
                    // Only the whole-number part is tested and written, so a value that rounds to
                    // between -1 and 1 is left out. For example, -1234.56 becomes s = "1234" and
                    // is written as the field code, then MU.R(10250) for the sign, then 1234.
                    if ((int)Value != 0 && GenIfSupportField(Int32.Parse(r[MU.R(3741)].ToString())))
                    {
                        if (!first)
                            Result += MU.R(221);
                        else
                            first = false;
                        s = Convert.ToString((int)Math.Abs(Value));

                        Result = Result + r[MU.R(3741)].ToString() + (Value < 0 ? MU.R(10250) : "") + s;
                    }
                }
                else if (type == MU.R(3693))
                {
                    if (r[MU.R(3700)].Equals(MU.R(3721)))
                        Value = GetMultiValue(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());
                    else
                        Value = GetValue(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());

                    Value = Math.Round(Value, 2);
                    // The value must be nonzero to Nzero, and it must also be above .02 unless
                    // CanBeNegative allows the field. So a negative amount on a field missing from
                    // L is dropped, and so is 0.01 on any field. The field must also pass
                    // GenIfSupportField.
                    if ((Nzero(Value) && (Value > .02 || CanBeNegative(r[MU.R(3741)].ToString())) && GenIfSupportField(Int32.Parse(r[MU.R(3741)].ToString()))))
                    {
                        s = Convert.ToString(Math.Abs(Value));
                        // Normalises the absolute value to two characters after the MU.R(2279)
                        // marker. With no marker, MU.R(600) is appended. With two or more
                        // characters after it, the text is cut to two. With one character,
                        // MU.R(102) is appended. The marker is then removed, so the result is
                        // written without it.
                        if (s.IndexOf(MU.R(2279)) == -1)
                            s += MU.R(600);
                        else
                        {
                            int j = s.IndexOf(MU.R(2279));
                            if (j + 3 <= s.Length)
                                s = s.Substring(0, j + 3);
                            else if (j + 2 <= s.Length)
                            {
                                s = s.Substring(0, j + 2);
                                s += MU.R(102);
                            }
                            else
                                s += MU.R(600);
                            s = s.Replace(MU.R(2279), "");
                        }

                        // An s equal to MU.R(10243) becomes MU.R(102). Otherwise one leading
                        // MU.R(102) is dropped, and TrimStart then strips any leading '0'
                        // characters that remain.
                        if (s.Equals(MU.R(10243)))
                            s = MU.R(102);
                        else
                        {
                            if (s.StartsWith(MU.R(102)))
                                s = s.Substring(1, s.Length - 1);
                        }

                        if (!first)
                            Result += MU.R(221);
                        else
                            first = false;

                        s = s.TrimStart(new char[] { '0' });

                        Result = Result + r[MU.R(3741)].ToString() + (Value < 0 ? MU.R(10250) : "") + s;

                    }
                }
                else if (type == MU.R(5242))
                {
                    if (r[MU.R(3700)].Equals(MU.R(3721)))
                        i = (int)GetMultiValue(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());
                    else
                        i = GetInt(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());

                    // Zero integers are left out, just as in the amount branches. Because of the
                    // cast, a multi-value result also loses its fraction.
                    if (i != 0 && GenIfSupportField(Int32.Parse(r[MU.R(3741)].ToString())))
                    {
                        if (!first)
                            Result += MU.R(221);
                        else
                            first = false;

                        s = Convert.ToString(i);

                        // A one-digit value is padded with MU.R(102) only for the two field codes
                        // MU.R(8142) and MU.R(8153). Every other field keeps a single digit.
                        if (s.Length == 1)
                        {
                            if (r[MU.R(3741)].ToString().Equals(MU.R(8142)) ||
                                r[MU.R(3741)].ToString().Equals(MU.R(8153)))
                                s = MU.R(102) + s;
                        }

                        Result = Result + r[MU.R(3741)].ToString() + s;

                    }
                }
                else if (type == MU.R(8139))
                {
                    // Text entries skip the GenIfSupportField check, so any non-empty string is
                    // written after its field code.
                    s = GetString(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString());

                    if (s.Length != 0)
                    {
                        if (!first)
                            Result += MU.R(221);
                        else
                            first = false;

                        Result = Result + r[MU.R(3741)].ToString() + s;
                    }
                }
                else if (type == MU.R(1860))
                {
                    // A checked box writes MU.R(392). An unchecked box whose upper-cased text
                    // equals MU.R(8178) writes MU.R(395). Any other unchecked box writes nothing.
                    if (GenIfSupportField(Int32.Parse(r[MU.R(3741)].ToString())))
                    {
                        String ss = GetString(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString()).ToUpper();
                        if (IsChecked(r[MU.R(3730)].ToString(), r[MU.R(3674)].ToString()))
                        {
                            if (!first)
                                Result += MU.R(221);
                            else
                                first = false;

                            Result = Result + r[MU.R(3741)].ToString() + MU.R(392);
                        }

                        else if (ss.Equals(MU.R(8178)))
                        {
                            if (!first)
                                Result += MU.R(221);
                            else
                                first = false;

                            Result = Result + r[MU.R(3741)].ToString() + MU.R(395);
                        }
                    }
                }

            }
            return Result;
        }


        /// <summary>
        /// Returns true only when field equals one of the entries of L, compared exactly and
        /// case-sensitively.
        /// </summary>
        protected bool CanBeNegative(string field)
        {
            foreach (string nefield in L)
            {
                if (field.Equals(nefield))
                    return true;
            }
            return false;
        }

        /// <summary>Whether the line the federal netfile fields give the table's column may be negative.</summary>
        public bool CanBeNegative(string table, string column)
        {
            // The first netfile row whose table and column both match decides the answer. If no
            // row matches, the result is false.
            foreach (DataRow r in GetFedNetFileTable().Rows)
                if (r[MU.R(3730)].ToString() == table && r[MU.R(3674)].ToString() == column)
                    return CanBeNegative(r[MU.R(3741)].ToString());
            return false;
        }
        /// <summary>
        /// Exposes the tab table that InitSnapShot replaces and SaveField adds to, so it is only
        /// valid after InitSnapShot has run.
        /// </summary>
        public FilingsTabDataTable FilingsTab
        {
            get
            {
                return MR;
            }
        }

        public FilingsValuesDataTable FilingsValues
        {
            get
            {
                return XR;
            }
        }

        /// <summary>
        /// Opens the driver's connection the first time it is needed, then returns the shared
        /// connection, which this code never closes.
        /// </summary>
        private IDbConnection conn
        {
            get
            {
                if (engMgr.DBDriver.Connection == null)
                    engMgr.DBDriver.Open();
                return engMgr.DBDriver.Connection;
            }
        }

        /// <summary>
        /// Adds one row to the filing history table. Its key is one more than the stored
        /// FillingsHistory counter, and the counter is written back only after the insert succeeds.
        /// A failed insert is caught and ignored, so the counter stays put and the next call reuses
        /// the same key. engMgr.Save runs either way.
        /// </summary>
        public void SaveFilingMessage(string msg, string form)
        {
            IDbCommand cmd;

            IDbConnection db = conn;

            // CreateTable runs before the insert so that the history table exists on the first
            // call.
            engMgr.DBDriver.CreateTable(engMgr.DataCache.FileHistory);
            DateTime d = System.DateTime.Now;
            // The timestamp is the short date, then MU.R(118), then the time in the MU.R(10253)
            // format, all in the current culture. RecordIfModified builds the same shape.
            string dt = d.ToShortDateString() + MU.R(118) + d.ToString(MU.R(10253));

            int mkey = ((SequenceNumbRow)(engMgr.DataCache.SequenceNumb.Rows[0])).FillingsHistory + (1);

            string sqltext = MU.R(10264);
            cmd = db.CreateCommand();
            cmd.CommandText = sqltext;
            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = MU.R(3381);
            param.Size = 0;
            param.Value = engMgr.SIN;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = MU.R(3374);
            param.Size = 0;
            param.Value = mkey;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = MU.R(10424);
            param.Size = dt.Length;
            param.Value = dt;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = MU.R(10441);
            // Size is read from form.Length and msg.Length, so a null form or msg throws
            // NullReferenceException here, outside the try.
            param.Size = form.Length;
            param.Value = form;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = MU.R(10450);
            param.Size = msg.Length;
            param.Value = msg;
            cmd.Parameters.Add(param);
            try
            {
                cmd.ExecuteNonQuery();
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10457), mkey);
            }
            catch (Exception ex) { }

            engMgr.Save();

        }

        /// <summary>
        /// Virtual, so a derived processor can supply a different source for this total. The base
        /// returns P428.Line36.
        /// </summary>
        protected virtual double L6150
        {
            get
            {
                return P428.Line36;
            }
        }

        /// <summary>
        /// Copies the nine current return totals into the FedRetStatus row, and they serve as the
        /// baseline that RecordIfModified compares against later. Any exception stops the copy
        /// partway and is ignored, so totals after the failing one keep their old values.
        /// </summary>
        void SaveFedRetStatus()
        {
            try
            {
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10488), userIncome.Line150);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10503), userTaxableIncome.Line260);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10518), userNetIncome.Line236);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10533), userFederalTax.Line350);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10548), L6150);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10559), userTaxResult.Line435);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10574), userTaxResult.Line437);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10589), userTaxResult.Line485);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10604), userTaxResult.Line484);
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Zeroes the same nine totals and blanks the MU.R(10619) timestamp column. After this,
        /// RecordIfModified treats the return as never recorded.
        /// </summary>
        public void ClearStatus()
        {
            try
            {
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10488), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10503), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10518), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10533), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10548), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10559), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10574), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10589), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10604), 0.0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10619), "");
            }
            catch (Exception e) { }

        }

        /// <summary>
        /// Stamps the status row with the current time when the return's totals differ from the
        /// last saved baseline. Nothing happens when the stored confirmation text is shorter than 4
        /// characters. The confirmation is read from MU.R(817), or from MU.R(5331) when
        /// ProductVersion is nonzero.
        /// </summary>
        public void RecordIfModified()
        {
            FedRetStatusRow row = (FedRetStatusRow)(engMgr.DataCache.FedRetStatus.Rows[0]);
            string sd = TaxApplication.CurrentEngineManager.GetString(MU.R(817), MU.R(7303));
            if ((int)TaxApplication.ProductVersion != 0) sd = TaxApplication.CurrentEngineManager.GetString(MU.R(5331), MU.R(7303));
            if (sd.Length < 4) return;

            bool changed = false;

            // When all nine stored totals equal zero, there is no baseline, so changed stays false
            // and nothing is recorded.
            if (!DblEqual1(row.Line150, 0) || !DblEqual1(row.Line260, 0) || !DblEqual1(row.Line236, 0) || !DblEqual1(row.Line350, 0) || !DblEqual1(row.L6150, 0) || !DblEqual1(row.Line435, 0) || !DblEqual1(row.Line437, 0) || !DblEqual1(row.Line485, 0) || !DblEqual1(row.Line484, 0))
            {
                // The return counts as unchanged only if all nine pairs match under DblEqual1. A
                // single differing total marks it changed.
                if (DblEqual1(row.Line150, userIncome.Line150) &&
                     DblEqual1(row.Line260, userTaxableIncome.Line260) &&
                     DblEqual1(row.Line236, userNetIncome.Line236) &&
                     DblEqual1(row.Line350, userFederalTax.Line350) &&
                     DblEqual1(row.L6150, L6150) &&
                     DblEqual1(row.Line435, userTaxResult.Line435) &&
                     DblEqual1(row.Line437, userTaxResult.Line437) &&
                     DblEqual1(row.Line485, userTaxResult.Line485) &&
                     DblEqual1(row.Line484, userTaxResult.Line484))
                    changed = false;
                else
                    changed = true;
            }

            if (changed)
            {
                // SaveFedRetStatus runs before the timestamp is written, so the new totals become
                // the baseline for the next comparison.
                SaveFedRetStatus();

                DateTime d = System.DateTime.Now;
                string dt = d.ToShortDateString() + MU.R(118) + d.ToString(MU.R(10253));
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10619), dt);

            }
        }

        /// <summary>
        /// Runs three delete statements built from MU.R(10634), MU.R(10711) and MU.R(10784) with
        /// the SIN appended. Each statement has its own catch, so a failure in one does not stop
        /// the others.
        /// </summary>
        public void ClearSnapShot()
        {
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                try
                {
                    cmd.CommandText = MU.R(10634) + engMgr.SIN.ToString();
                    int rows = cmd.ExecuteNonQuery();
                }
                catch (Exception e1)
                {
                }

                try
                {
                    cmd.CommandText = MU.R(10711) + engMgr.SIN.ToString();
                    int rows1 = cmd.ExecuteNonQuery();
                }
                catch (Exception e2)
                {
                }

                try
                {
                    cmd.CommandText = MU.R(10784) + engMgr.SIN.ToString();
                    int rows2 = cmd.ExecuteNonQuery();

                }
                catch (Exception e3)
                {
                }
                // The four sequence counters go back to zero and the modified timestamp is
                // blanked. This happens even when the deletes failed, so the next snapshot
                // numbering restarts either way.
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10859), 0);
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10876), 0);
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10899), 0);
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10457), 0);
                engMgr.SetData(engMgr.DataCache.FedRetStatus, MU.R(10619), "");
                engMgr.Save();
            }
            catch (Exception e) { }

        }

        /// <summary>
        /// Stores the current snapshot as history entry AR.Fillings + 1, using the transmission
        /// time and the confirmation. It needs InitSnapShot to have set AR, MR, XR, UR and QR
        /// first. Any exception is caught, and the message is kept only in a local variable.
        /// </summary>
        public void SaveSnapShot(String confirmation, String trsmtime)
        {
            try
            {
                IDbConnection db = conn;

                int mkey = AR.Fillings + 1;

                SaveFedRetStatus();
                engMgr.SetData(engMgr.DataCache.History, MU.R(10922), mkey, trsmtime);
                engMgr.SetData(engMgr.DataCache.History, MU.R(7303), mkey, confirmation);

                engMgr.DBDriver.CreateTable(engMgr.DataCache.HistoryValues);

                // Only tabs numbered at or above AR.FillingsTab are copied. InitSnapShot starts UR
                // at that value, so these are the tabs SaveField added since then. For example, if
                // FillingsTab is 7, tabs 7 and above are new.
                foreach (FilingsTabRow htabs in MR.Rows)
                {
                    if (htabs.Seq >= AR.FillingsTab)
                    {
                        engMgr.SetData(engMgr.DataCache.HistoryTabs, MU.R(10939), htabs.Seq, htabs.Idx);
                        engMgr.SetData(engMgr.DataCache.HistoryTabs, MU.R(10946), htabs.Seq, htabs.Tname);
                    }
                }

                string sqltext = MU.R(10957);
                IDbCommand cmd = db.CreateCommand();
                cmd.CommandText = sqltext;
                IDbDataParameter param = cmd.CreateParameter();
                param.DbType = DbType.Int32;
                param.ParameterName = MU.R(3381);
                param.Size = 0;
                param.Value = engMgr.SIN;
                cmd.Parameters.Add(param);
                param = cmd.CreateParameter();
                param = cmd.CreateParameter();
                param.DbType = DbType.Int32;
                param.ParameterName = MU.R(3374);
                param.Size = 0;
                // The indexes returned by Parameters.Add are kept, so that the loop can reset the
                // per-row values on this one command. The key parameter holds mkey for every row.
                int seq = cmd.Parameters.Add(param);
                IDbDataParameter param2 = cmd.CreateParameter();
                param2.DbType = DbType.Int32;
                param2.ParameterName = MU.R(11125);
                param2.Size = 0;
                param2.Value = mkey;
                cmd.Parameters.Add(param2);
                param = cmd.CreateParameter();
                param = cmd.CreateParameter();
                param.DbType = DbType.Int32;
                param.ParameterName = MU.R(11134);
                param.Size = 0;
                int flid = cmd.Parameters.Add(param);
                param = cmd.CreateParameter();
                param = cmd.CreateParameter();
                param.DbType = DbType.Int32;
                param.ParameterName = MU.R(11141);
                param.Size = 0;
                int fn = cmd.Parameters.Add(param);
                param = cmd.CreateParameter();
                param = cmd.CreateParameter();
                param.DbType = DbType.Double;
                param.ParameterName = MU.R(11146);
                param.Size = 0;
                int tv = cmd.Parameters.Add(param);


                // Each XR row is inserted on its own, and a failed insert skips only that row. The
                // fvr.Tid value goes into the MU.R(11134) parameter.
                foreach (FilingsValuesRow fvr in XR.Rows)
                {
                    ((IDataParameter)cmd.Parameters[seq]).Value = fvr.Seq;
                    ((IDataParameter)cmd.Parameters[flid]).Value = fvr.Tid;
                    ((IDataParameter)cmd.Parameters[fn]).Value = fvr.Fn;
                    ((IDataParameter)cmd.Parameters[tv]).Value = fvr.Tv;
                    try
                    {
                        int rows = cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        string ep = e.Message;
                    }
                }

                // Stores mkey and the advanced UR and QR, so the next snapshot continues numbering
                // after the rows just written.
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10859), mkey);
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10876), UR);
                engMgr.SetData(engMgr.DataCache.SequenceNumb, MU.R(10899), QR);
                engMgr.Save();
            }
            catch (Exception ex)
            {
                string ep = ex.Message;
            }
        }

        /// <summary>
        /// Clears the cached last-used tab in FR, GR and ER. The next SaveField call then scans MR
        /// again instead of reusing the cached tab number.
        /// </summary>
        public void DiscardSnapShot()
        {
            FR = "";
            GR = -1;
            ER = -1;
        }

        /// <summary>
        /// Resets the snapshot state from the sequence row. UR and QR start from the stored tab and
        /// value counters. MR is rebuilt from the HistoryTabs rows whose Tname is non-null and
        /// non-empty. XR starts empty.
        /// </summary>
        protected void InitSnapShot()
        {
            try
            {


                IDbConnection db = conn;
                AR = (SequenceNumbRow)(engMgr.DataCache.SequenceNumb.Rows[0]);

                UR = AR.FillingsTab;
                QR = AR.FillingsVal;

                MR = new FilingsTabDataTable();
                XR = new FilingsValuesDataTable();

                foreach (HistoryTabsRow htabs in engMgr.DataCache.HistoryTabs.Rows)
                {
                    FilingsTabRow ntr = MR.NewFilingsTabRow();
                    if (!htabs.IsTnameNull())
                    {
                        if (htabs.Tname.Length != 0)
                        {
                            ntr.Seq = htabs.Seq;
                            ntr.Idx = htabs.Idx;
                            ntr.Tname = htabs.Tname;
                            MR.Rows.Add(ntr);
                        }
                    }
                }

                // AcceptChanges marks the copied tabs as unchanged rows, the same state SaveField
                // leaves its new rows in.
                MR.AcceptChanges();

                // Saved values are only read when at least one filing exists. They are loaded into
                // engMgr.DataCache.FilingsValues, not into XR, by column position 0 to 4, so the
                // query's column order must match these reads.
                if (AR.Fillings != 0)
                {
                    string sqltext = MU.R(11151) + Convert.ToString(engMgr.SIN);
                    IDbCommand cmd = db.CreateCommand();
                    cmd.CommandText = sqltext;
                    IDataReader rdr = cmd.ExecuteReader();

                    engMgr.DataCache.FilingsValues.Rows.Clear();

                    while (rdr.Read())
                    {
                        FilingsValuesRow fvr = engMgr.DataCache.FilingsValues.NewFilingsValuesRow();

                        fvr.Seq = rdr.GetInt32(0);
                        fvr.Flid = rdr.GetInt32(1);
                        fvr.Tid = rdr.GetInt32(2);
                        fvr.Fn = rdr.GetInt32(3);
                        fvr.Tv = rdr.GetDouble(4);
                        engMgr.DataCache.FilingsValues.Rows.Add(fvr);
                    }
                    engMgr.DataCache.FilingsValues.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                string ep = ex.Message;
            }
        }
        /// <summary>
        /// Records one field value under the tab named tab at index idx. It returns without
        /// recording when tab is null or empty or when code does not parse as an Int32. Any
        /// exception is swallowed.
        /// </summary>
        private void SaveField(string code, double val, string tab, long idx)
        {

            try
            {
                if (string.IsNullOrEmpty(tab))
                    return;
                int flid = 0;
                if (!Int32.TryParse(code, out flid))
                    return;
                int tid = -1;
                // Consecutive calls for the same tab and index reuse ER and skip the scan. The
                // first matching MR row wins.
                if (FR.Equals(tab) && GR == idx)
                    tid = ER;
                else
                {
                    foreach (FilingsTabRow htabs in MR.Rows)
                    {
                        if (htabs.Tname.Equals(tab) && htabs.Idx == idx)
                        {
                            tid = htabs.Seq;
                            break;
                        }
                    }
                }

                // An unknown tab gets the current UR as its number, and UR then grows by one. For
                // example, with UR = 12 the tab becomes 12 and UR becomes 13.
                if (tid == -1)
                {
                    FilingsTabRow ntr = MR.NewFilingsTabRow();
                    ntr.Idx = (int)idx;
                    tid = ntr.Seq = UR++;
                    ntr.Tname = tab;
                    MR.Rows.Add(ntr);
                    MR.AcceptChanges();
                }

                FilingsValuesRow fvr = XR.NewFilingsValuesRow();
                // Every value gets its own number from QR, and QR is incremented after each one.
                // It is later stored by SaveSnapShot.
                fvr.Seq = QR++;
                fvr.Tid = tid;
                fvr.Fn = flid;
                fvr.Tv = val;
                XR.Rows.Add(fvr);
                XR.AcceptChanges();

                // The cache is updated only after a successful add, so a failed call keeps the
                // previous tab.
                ER = tid;
                FR = tab;
                GR = idx;

            }
            catch (Exception e)
            {
            }

        }

        protected GenericReturnLineType RTLineN(String code, int val)
        {
            GenericReturnLineType grlt = new GenericReturnLineType();

            grlt.FieldCode = code;
            grlt.FieldValue = Convert.ToString(val);
            return grlt;

        }

        /// <summary>
        /// Records the full double value, but the line it returns holds only the truncated integer:
        /// 12.9 gives 12, and -3.7 gives -3.
        /// </summary>
        protected GenericReturnLineType RTLineTR(String code, double val, string tab, long idx)
        {
            SaveField(code, val, tab, idx);
            return RTLineN(code, (int)val);
        }

        protected GenericReturnLineType RTLine(String code, int val, string tab, long idx)
        {
            GenericReturnLineType grlt = new GenericReturnLineType();

            grlt.FieldCode = code;
            grlt.FieldValue = Convert.ToString(val);
            return grlt;

        }

        /// <summary>
        /// The recorded value is val divided by 100, while the returned line keeps val unscaled.
        /// For example, 2550 is recorded as 25.5 and sent as 2550.
        /// </summary>
        protected GenericReturnLineType RTLine100(String code, double val, string tab, long idx)
        {
            SaveField(code, val / 100, tab, idx);
            return RTLine100(code, val);
        }

        protected GenericReturnLineType RTLine1(String code, double val, string tab, long idx)
        {

            // A value of exactly 1 is sent but not recorded.
            if (val != 1)
                SaveField(code, val, tab, idx);
            return RTLine100(code, val);


        }

        protected GenericReturnLineType RTLine(String code, double val, string tab, long idx)
        {

            SaveField(code, val, tab, idx);
            return RTLine100(code, val);
        }

        /// <summary>
        /// Rounds to two places, then casts to int, which drops the fraction. So 99.99 is sent as
        /// 99, and -0.5 is sent as 0.
        /// </summary>
        private GenericReturnLineType RTLine100(String code, double val)
        {
            GenericReturnLineType grlt = new GenericReturnLineType();

            grlt.FieldCode = code;
            grlt.FieldValue = Convert.ToString((int)Math.Round(val, 2));
            return grlt;
        }


        /// <summary>
        /// Removes every MU.R(221) and MU.R(118) from val and sends the rest only if it parses as a
        /// long. Otherwise it throws, with the code and the original val in the message. A null val
        /// throws before the check.
        /// </summary>
        protected GenericReturnLineType RTLine(String code, string val)
        {
            GenericReturnLineType grlt = new GenericReturnLineType();
            string tm = val.Replace(MU.R(221), "");
            tm = tm.Replace(MU.R(118), "");
            long x = 0;
            bool res = long.TryParse(tm, out x);
            if (res)
            {
                grlt.FieldCode = code;
                grlt.FieldValue = tm;
            }
            else
            {
                throw new Exception(MU.R(11274) + code + MU.R(11319) + val);
            }

            return grlt;
        }
    }
}
