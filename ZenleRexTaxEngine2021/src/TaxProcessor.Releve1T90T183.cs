/*
 * Fills RL1 rows from T4 and UserT4A data, computes the T90 totals, normalizes T183 notice, email
 * and signature fields, and opens and closes a validation block. InitReLeve1 first gathers the
 * sequence numbers to process from both source tables, then writes thirteen RL1 columns for each
 * one, either copied and summed from the sources or set to blank and zero. PXR and OXR work on the
 * row at rowId and fill fields in a fixed order, because later steps read fields set by earlier
 * ones. IXR sets GU and starts an empty EU collection. HXR reads that collection, so IXR must run
 * before it.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region StaticHelpers

        public static void InitReLeve1(TaxEngineManager engMgr, string provSymb)
        {
            Int32 seq;
            // Each sequence number appears once in this list, and RL1 gets one write pass per
            // entry.
            List<Int32> seqnums = new List<int>();

            DataTable t0 = engMgr.DataCache.T4;
            DataTable t1 = engMgr.DataCache.UserT4A;
            DataTable t35 = engMgr.DataCache.RL1;

            // UserT4A may be null. Its loop then adds nothing, so only T4 sequences are processed.
            if (t0 == null || t35 == null)
                return;

            for (int i = 0; i < t0.Rows.Count; i++)
            {
                seqnums.Add(engMgr.GetSeq(engMgr.DataCache.T4, i));
            }
            for (int i = 0; t1 != null && i < t1.Rows.Count; i++)
            {
                seq = engMgr.GetSeq(engMgr.DataCache.UserT4A, i);
                // A UserT4A sequence is added only when it is not -1 and not already taken from
                // T4, so T4 sequences keep their order at the front of the list.
                if (seq != -1)
                {
                    if (!seqnums.Contains(seq))
                    {
                        seqnums.Add(seq);  //add it if it doesn't exist
                    }
                }
            }

            foreach (Int32 seqnum in seqnums)
            {
                try
                {
                    // RL1 receives real values only when provSymb is "Con" or the province symbol
                    // derived from T4 column 0 is "Con". Otherwise the row is written as an empty
                    // string plus twelve zeros, and the loop skips to the next sequence.
                    if (!provSymb.Equals("Con"))
                    {
                        if (!(engMgr.ProvicialSymbol(engMgr.GetString(engMgr.DataCache.T4, 0, seqnum))).Equals(
                          "Con"))
                        {
                            engMgr.SetData(t35, 0, seqnum, "");
                            engMgr.SetData(t35, 1, seqnum, (double)0);
                            engMgr.SetData(t35, 2, seqnum, (double)0);
                            engMgr.SetData(t35, 3, seqnum, (double)0);
                            engMgr.SetData(t35, 4, seqnum, (double)0);
                            engMgr.SetData(t35, 5, seqnum, (double)0);
                            engMgr.SetData(t35, 6, seqnum, (double)0);
                            engMgr.SetData(t35, 7, seqnum, (double)0);
                            engMgr.SetData(t35, 8, seqnum, (double)0);
                            engMgr.SetData(t35, 9, seqnum, (double)0);
                            engMgr.SetData(t35, 10, seqnum, (double)0);
                            engMgr.SetData(t35, 11, seqnum, (double)0);
                            engMgr.SetData(t35, 12, seqnum, (double)0);
                            continue;
                        }
                    }

                    // An exception while writing one sequence stops the writes for that sequence
                    // only, and the loop moves on to the next.
                    engMgr.SetData(t35, 0, seqnum, engMgr.GetString(engMgr.DataCache.T4, 0, seqnum));
                    engMgr.SetData(t35, 1, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 1, seqnum));
                    engMgr.SetData(t35, 2, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 2, seqnum));
                    // Column 3 adds both sources. For example, T4 column 3 = 1000 and UserT4A
                    // column 2 = 250 give 1250.
                    engMgr.SetData(t35, 3, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 3, seqnum) +
                                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 2, seqnum));
                    engMgr.SetData(t35, 4, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 4, seqnum));
                    engMgr.SetData(t35, 5, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 5, seqnum));
                    engMgr.SetData(t35, 6, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 6, seqnum) +
                                engMgr.GetValue(engMgr.DataCache.UserT4A, 6, seqnum));
                    engMgr.SetData(t35, 7, seqnum, engMgr.GetValue(engMgr.DataCache.T4, 7, seqnum));
                    // Column 8 comes only from UserT4A, as the sum of its columns 3, 4 and 5.
                    // Column 9 below sums columns 7 to 10.
                    engMgr.SetData(t35, 8, seqnum, engMgr.GetValue(engMgr.DataCache.UserT4A, 3, seqnum) +
                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 4, seqnum) +
                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 5, seqnum));
                    engMgr.SetData(t35, 9, seqnum, engMgr.GetValue(engMgr.DataCache.UserT4A, 8, seqnum) +
                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 7, seqnum) +
                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 9, seqnum) +
                                       engMgr.GetValue(engMgr.DataCache.UserT4A, 10, seqnum));
                    engMgr.SetData(t35, 10, seqnum, engMgr.GetValue(engMgr.DataCache.UserT4A, 11, seqnum));
                    engMgr.SetData(t35, 11, seqnum, engMgr.GetValue(engMgr.DataCache.UserT4A, 12, seqnum));
                    engMgr.SetData(t35, 12, seqnum, engMgr.GetValue(engMgr.DataCache.UserT4A, 13, seqnum));
                }
                catch (Exception)
                {
                }
            }
        }

        //Calculate all t90 fields
        private void PXR()
        {
            TaxDataRep.T90Row rowT90 = engMgr.DataCache.T90.Rows[rowId] as TaxDataRep.T90Row;

            // Line1 must be set first because L10000 reads it.
            rowT90.Line1 = GetMultiValue("Line201", "LineX11");

            // Each total feeds the next one. For example, Line1 = 500, Line2 = 200 and Line3 = 0
            // give L10000 = 700, which then enters Line13_1.
            rowT90.L10000 = (Double)(rowT90.Line1 + rowT90.Line2 + rowT90.Line3);
            rowT90.Line13_1 = (Double)(rowT90.L10000 + rowT90.Line5 + rowT90.Line6 + rowT90.Line6_1 + 
                              rowT90.Line7 + rowT90.Line9 + rowT90.Line10 + rowT90.Line12 + rowT90.Line13);
            // Line14_1 and Line11 are added together and passed to Sub as one amount, and L10026
            // is then derived from Line14.
            rowT90.Line14 = (Double)Sub(rowT90.Line13_1, rowT90.Line14_1 + rowT90.Line11);
            rowT90.L10026 = (Double)Sub(rowT90.Line14, rowT90.Line15);
        }

        //Calculate t183 fields - NOA flags, email, signature date and time
        private void OXR()
        {
            String tmp = "";

            TaxDataRep.T183Row rowT183 = engMgr.DataCache.T183.Rows[rowId] as TaxDataRep.T183Row;

            // A null or empty LR defaults to "SAC". Any other value is kept.
            if (rowT183.IsLRNull() || rowT183.LR.Length == 0)
                rowT183.LR = "SAC";

            //initialize present NOA flags for each federal form package
            if (!rowT183.IsNOANull())
            {
                tmp = rowT183.NOA;

                // The match needs a trailing space, so "T1 T4 " sets NOA1 and NOA4, but a value
                // ending in "T1" with no space does not set NOA1. A null NOA leaves all four flags
                // unchanged.
                rowT183.NOA1 = (tmp.Contains("T1 ")) ? "Y" : "";
                rowT183.NOA2 = (tmp.Contains("T2 ")) ? "Y" : "";
                rowT183.NOA3 = (tmp.Contains("T3 ")) ? "Y" : "";
                rowT183.NOA4 = (tmp.Contains("T4 ")) ? "Y" : "";
            }

            //initialize email from UserInfo Email if NOA2 is set
            if (!rowT183.IsNOA2Null())
            {
                // This check reads NOA2 after the block above may have reset it. Email is copied
                // from userInfo only when NOA2 is "Y", and is cleared in every other case.
                if(rowT183.NOA2.Equals("Y"))
                {
                    if(!userInfo.IsEmailNull())
                    {
                        rowT183.email = userInfo.Email;
                    }
                    else
                        rowT183.email = "";
                }
                else
                    rowT183.email = "";
            }
            else
                rowT183.email = "";

            //init the signature date in string c8
            if (!rowT183.IsSnDateNull() && rowT183.SnDate.Trim().Length == 10)
            {
                // Separators are removed from a 10-character value and the first 8 characters are
                // kept. For example, "1234-56-78" becomes "12345678".
                rowT183.SnDate2 = rowT183.SnDate.Replace("-", "").Replace(" ", "").Replace(":", "").Replace(@"/", "").Substring(0, 8);
            }
            else
            {
                if (rowT183.IsSnDateNull())
                {
                    rowT183.SnDate2 = "";
                }
                else
                {
                    // A non-blank SnDate whose trimmed length is not 10 leaves SnDate2 unchanged.
                    if (rowT183.SnDate.Trim().Length == 0)
                        rowT183.SnDate2 = "";
                }
            }

            //init the signature time string
           if (!rowT183.IsSnTimeNull() && rowT183.SnTime.Trim().Length == 8)
            {
                // An 8-character time such as "12:34:56" becomes "123456". Other non-blank lengths
                // leave SnTime2 unchanged, as in the date branch.
                rowT183.SnTime2 = rowT183.SnTime.Trim().Replace("-", "").Replace(":", "").Replace(" ", "").Replace(@"/", "");
            }
            else
            {
                if (rowT183.IsSnTimeNull())
                {
                    rowT183.SnTime2 = "";
                }
                else
                {
                    if (rowT183.SnTime.Trim().Length == 0)
                        rowT183.SnTime2 = "";
                }
            }
        }

        //Begin of Validation block
        private void IXR(Object M) { GU = true; EU = new StringCollection(); }

        //End of Validation block, add the collected validation messages
        private void HXR(Object M)
        {
            GU = false;
            // With no collected messages and IS set, DL runs and nothing is reported. With no
            // messages and IS false, the loop simply does nothing.
            if (EU.Count == 0 && IS)
            {
                DL();
                return;
            }
            foreach (string str in EU)
            {
                // Each message collected since IXR goes to BXR with "EFile9907" and -1.
                BXR(str, "EFile9907", -1);
            }
        }
        #endregion
    }
}
