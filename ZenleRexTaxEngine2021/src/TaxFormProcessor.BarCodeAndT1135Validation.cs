/*
 * Builds one fixed-layout barcode string from the taxpayer profile, spouse data, platform and
 * product settings, and summary values taken from the net-file tables. It also checks the
 * foreign-property (T1135) row against its form rules. GenBarCodeData appends fields in a fixed
 * order and pads or trims most of them to a set width, so each field keeps its position; it then
 * puts a four-digit total length in front. It reads shared state of the partial class (userInfo,
 * Netfile, engMgr, rowId and TaxApplication settings), so those rows must be filled before it
 * runs. It resets and refills the support-field set before its conditional sections read it.
 * T1135_XSD loads five embedded schemas into one set, and ValidateT1135 returns a message for each
 * failed rule instead of stopping at the first one.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Specialized;
using System.Data;
using static ZenleRex.TaxEngine2021.LITERAL;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// The order of the appends below is the barcode layout. Adding, removing or resizing any
        /// field moves every later position. Any exception turns engine notifications back on
        /// before it is rethrown.
        /// </summary>
        public string GenBarCodeData()
        {
            try
            {

                string strBarCodeData = "";
                // Starts as the paper preparer code. Any product version other than Paper_2021
                // replaces it with the e-file code further down.
                string sPCiras = G_SF_Prepared_By_Paper;
                // On any platform other than Mac, Android or iOS, submissionCounter keeps this
                // default. It is written near the end of the fixed part, after set_count.
                string submissionCounter = LITERAL._98888888;
                string RC = LITERAL._98888888;

                string sin = userInfo.SIN.ToString();

                string sDate = DateTime.Now.ToString("yyyyMMdd");
                DateTime dt = DateTime.Now;
                string sTime = dt.ToString("HHmmssf");
                // pnc is the trimmed province symbol for r135_prov. It is written at a fixed width
                // of 2 early on. Near the end it is written again only if it has exactly two
                // characters and differs from ProvTerr.
                string pnc = ProvicialSymbol(GetString(userInfo, "r135_prov")).Trim();
                string IC = LITERAL._98888888;

                if (TaxApplication.CurrentPlatform == Platform.Mac)
                {
                    submissionCounter = G_SF_PROD_SUB_NUMBER_WEB;
                }
                else if (TaxApplication.CurrentPlatform == Platform.Android)
                {
                    submissionCounter = G_SF_PROD_SUB_NUMBER_ANDROID;
                }
                else if (TaxApplication.CurrentPlatform == Platform.iOS)
                {
                    submissionCounter = G_SF_PROD_SUB_NUMBER_IOS;
                }

                // Only non-paper products get the e-file preparer code. For them, IC becomes the
                // discounter number fixed to 8 characters when the T183 value _098 is nonzero.
                // Otherwise IC keeps its default.
                if (TaxApplication.ProductVersion != ProductVersion.Paper_2021)
                {
                    sPCiras = G_SF_Prepared_By_Efile;
                    //this should only be for efile only
                    if (Nzero(GetValue(strT183, _098)))
                    {
                        IC = FixStrSize(TaxApplication.EfileSettings.DiscounterNumber, 8);
                    }
                   
                }

                // The header is R followed by RC and IC. RC is a local that is never reassigned,
                // so it always holds its initial literal.
                strBarCodeData = R;
                strBarCodeData += RC;
                strBarCodeData += IC;
                // SIN, date of birth and marital status are appended as stored, with no padding,
                // so their widths depend on the stored data.
                strBarCodeData += sin;
                strBarCodeData += userInfo.DateOfBirth;
                strBarCodeData += ProvSymbol;
                strBarCodeData += FixStrSize(pnc, 2); 
                strBarCodeData += userInfo.MaritalStatus;

                string spouseSin = LITERAL._98888888;
                string seqnumb_spouse = _798;
                // The spouse SIN and sequence number are filled only for marital status S_YES or
                // S_NO, or for S_DIVORCED when the Netfile flag S_SF_1442 is S_Y. In every other
                // case both keep their defaults.
                if (userInfo.MaritalStatus.Equals(TaxConst.S_YES) || userInfo.MaritalStatus.Equals(TaxConst.S_NO) || (userInfo.MaritalStatus.Equals(TaxConst.S_DIVORCED) && GetString(Netfile, TaxConst.S_SF_1442).Equals(TaxConst.S_Y)))
                {
                    spouseSin = Convert.ToString(userInfo.SpouseSIN);
                    // A spouse SIN that is not exactly 9 characters is replaced by the default.
                    // For example, an 8-digit value is never written.
                    if (spouseSin.Length != 9)
                    { //bad data
                        spouseSin = LITERAL._98888888;
                    }
                    seqnumb_spouse = GetString(userInfo, "r506a");
                    // An empty r506a keeps the _798 default. Any other value is fixed to 4
                    // characters, so "12" and "123456" both end up 4 characters long.
                    if (seqnumb_spouse.Length == 0)
                    {
                        seqnumb_spouse = _798;
                    }
                    else
                    {
                        //pad or trim to 4 digits
                        seqnumb_spouse = FixStrSize(seqnumb_spouse, 4);
                    }
                }

                strBarCodeData += spouseSin;
                strBarCodeData += seqnumb_spouse;

                // The initial is left empty when its column is null. The name field is first name,
                // the _738 separator and the initial, fixed to 30 characters in total.
                string Initial = "";
                if (!userInfo.IsInitialNull())
                {
                    Initial = userInfo.Initial;
                }

                strBarCodeData += FixStrSize(userInfo.FirstName + _738 + Initial, 30);
                strBarCodeData += FixStrSize(userInfo.LastName, 30);

                // Care-of is used only when it is not null and not empty, and it always takes 26
                // characters.
                string CareOf = "";
                if (!userInfo.IsCareOfNull() && userInfo.CareOf.Length != 0)
                {
                    CareOf = userInfo.CareOf;
                }

                strBarCodeData += FixStrSize(CareOf, 26);


                // strA_t149 builds the single address line in this order: rural route, then PO
                // box, then apartment, street number and street name. The _738 separator joins the
                // groups.
                string strA_t149 = "";
                if (!userInfo.IsRRNull())
                {
                    if (userInfo.RR.Length != 0)
                    {
                        // The RR prefix is added only when the uppercased value does not already
                        // contain it, so a value that already has the prefix is not doubled.
                        if (!userInfo.RR.ToUpper().Contains(RR))
                        {
                            strA_t149 = RR + userInfo.RR;
                        }
                        else
                        {
                            strA_t149 = userInfo.RR;
                        }
                    }
                }

                string strA_t149_1 = "";
                if (!userInfo.IsPoBoxNull())
                {
                    if (userInfo.PoBox.Length != 0)
                    {
                        // The PO box is cleaned by MakeValidAddress first. It gets the French
                        // (_805) or other-language (_812) prefix only when its uppercased text
                        // contains neither _787 nor _796.
                        strA_t149_1 = MakeValidAddress(userInfo.PoBox);
                        if (!strA_t149_1.ToUpper().Contains(_787))
                        {
                            if (!strA_t149_1.ToUpper().Contains(_796))
                            {
                                if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
                                {
                                    strA_t149_1 = _805 + strA_t149_1;
                                }
                                else
                                {
                                    strA_t149_1 = _812 + strA_t149_1;
                                }
                            }
                        }

                        strA_t149 += _738 + strA_t149_1;
                    }
                }

                string strA_t149_2 = "";
                if (!userInfo.IsAptNumbNull())
                {
                    if (userInfo.AptNumb.Length > 0)
                    {
                        // Apartment and street number each carry a trailing separator, while the
                        // street name is appended last without one. The group is joined only if
                        // something was collected.
                        strA_t149_2 += userInfo.AptNumb + _738;
                    }
                }
                if (!userInfo.IsStreetNumbNull())
                {
                    if (userInfo.StreetNumb.Length > 0)
                    {
                        strA_t149_2 += userInfo.StreetNumb + _738;
                    }
                }
                if (!userInfo.IsStreetNameNull())
                {
                    if (userInfo.StreetName.Length > 0)
                    {
                        strA_t149_2 += userInfo.StreetName;
                    }
                }
                if (strA_t149_2.Length != 0)
                {
                    strA_t149 += _738 + strA_t149_2;
                }

                // The address line is fixed to 60 characters and the city to 50, both after
                // MakeValidAddress. Province and postal code are appended unpadded.
                strBarCodeData += FixStrSize(MakeValidAddress(strA_t149.Trim()), 60);
                strBarCodeData += FixStrSize(MakeValidAddress(userInfo.City), 50);
                strBarCodeData += userInfo.ProvTerr;
                strBarCodeData += userInfo.PostalCode;

                // Email is fixed to 75 characters. A null email writes the separator literal
                // padded to the same width, so the layout does not shift.
                strBarCodeData += FixStrSize(!userInfo.IsEmailNull() ? userInfo.Email : _738, 75);

                string PDMY = LITERAL._98888888;
                // The move date is accepted only when it has exactly 8 characters (yyyymmdd). Any
                // other length, or null, writes the default.
                if (!userInfo.IsMovDtNull())
                {
                    if (userInfo.MovDt.Length == 8)
                    { //yyyymmdd
                        PDMY = userInfo.MovDt;
                    }
                }
                strBarCodeData += PDMY;

                string AddressChange = LITERAL._98888888;
                // The address-change field has three states: S_Y, S_N, or the default when the
                // column is null or holds any other value.
                if (!userInfo.IsAdrChNull())
                {
                    if (userInfo.AdrCh.Equals(TaxConst.S_YES))
                    {
                        AddressChange = TaxConst.S_Y;
                    }
                    else if (userInfo.AdrCh.Equals(TaxConst.S_NO))
                    {
                        AddressChange = TaxConst.S_N;
                    }
                }

                strBarCodeData += AddressChange;

                // Takes a 10-character value from _749. If that is not 10 characters it tries
                // _768, and if neither fits it writes _787.
                string strDtext = GetString(userInfo, _749);
                if (strDtext.Length != 10)
                {
                    strDtext = GetString(userInfo, _768);
                }
                if (strDtext.Length != 10)
                {
                    strDtext = _787;
                }
                strBarCodeData += strDtext;

                // The language flag is S_Y only when Language equals _808, and S_N for every other
                // value.
                strBarCodeData += userInfo.Language.Equals(LITERAL._808) ? TaxConst.S_Y : TaxConst.S_N;

                // The support-field set has to be reset and refilled from both the federal and
                // provincial net-file tables before GenIfSupportField is called further down. The
                // same two tables are passed to KC later.
                ResetSupportFieldSet();
                DataTable fedNettableData = GetFedNetFileTable();
                DataTable provNettableData = GetProvNetFileTable();
                SetSupportFieldForTable(fedNettableData);
                SetSupportFieldForTable(provNettableData);

                string spouseAmount1 = "";
                string spouseAmount2 = "";
                string spouseAmount3 = "";

                // The spouse amounts are filled only when EC is true. Net income is skipped when
                // _823 is S_YES. Each amount is cast to int, which drops the cents.
                if (EC)
                {
                    if (!GetString(userInfo, _823).Equals(TaxConst.S_YES))
                    {
                        if (!Zero(userInfo.SpouceNetIncome))
                        {
                            spouseAmount1 = Convert.ToString((int)userInfo.SpouceNetIncome);
                        }
                    }

                    if (!Zero(userInfo.SpouceUCCB))
                    {
                        spouseAmount2 = Convert.ToString((int)userInfo.SpouceUCCB);
                    }

                    if (!Zero(userInfo.SpouceUCCR))
                    {
                        spouseAmount3 = Convert.ToString((int)userInfo.SpouceUCCR);
                    }
                }

                // Each spouse amount is cut to its first 9 characters and then left-padded with
                // zeros to 9. For example, 45250 becomes "000045250", and an empty value becomes
                // "000000000".
                if (spouseAmount1.Length > 9)
                {
                    spouseAmount1 = spouseAmount1.Substring(0, 9);
                }
                spouseAmount1 = spouseAmount1.PadLeft(9, '0');

                strBarCodeData += spouseAmount1;

                if (spouseAmount2.Length > 9)
                {
                    spouseAmount2 = spouseAmount2.Substring(0, 9);
                }
                spouseAmount2 = spouseAmount2.PadLeft(9, '0');

                strBarCodeData += spouseAmount2;

                if (spouseAmount3.Length > 9)
                {
                    spouseAmount3 = spouseAmount3.Substring(0, 9);
                }
                spouseAmount3 = spouseAmount3.PadLeft(9, '0');

                strBarCodeData += spouseAmount3;


                // The deceased flag is followed by the date of death, or by the default when the
                // taxpayer is not marked dead.
                if (engMgr.IsDead)
                {
                    strBarCodeData += TaxConst.S_Y;
                    strBarCodeData += userInfo.DateOfDeath;
				}
                else
                {
                    strBarCodeData += TaxConst.S_N;
                    strBarCodeData += LITERAL._98888888;
				}

                // Every branch of this block writes a flag and two amount fields. Only a bankrupt
                // return on a non-paper product writes S_Y and a real income. The second income
                // copy is written only for Quebec; other provinces get _767 there.
                if (engMgr.IsBankrupt)
                {
                    if (TaxApplication.ProductVersion != ProductVersion.Paper_2021)
                    {
                        strBarCodeData += TaxConst.S_Y;

                        // _767 stands in when PostBankruptInc casts to zero. A value of 12000.7
                        // casts to 12000 and is written as "000012000".
                        string PostBankruptIncome = _767;
                        if ((int)userInfo.PostBankruptInc != 0)
                        {
                            PostBankruptIncome = Convert.ToString((int)userInfo.PostBankruptInc);
                        }

                        strBarCodeData += PostBankruptIncome.PadLeft(9, '0');


                        if (ProvSymbol.Equals(Prov.QC))
                        {
                            strBarCodeData += PostBankruptIncome.PadLeft(9, '0');
                        }
                        else
                        {
                            strBarCodeData += _767;
                        }
                    }
                    else
                    {
                        strBarCodeData += TaxConst.S_N;
                        strBarCodeData += _767;
                        strBarCodeData += _767;
                    }

                }
                else
                {
                    strBarCodeData += TaxConst.S_N;
                    strBarCodeData += _767;
                    strBarCodeData += _767;
                }


                // set_count is UC left-padded to 2 digits (3 becomes "03") only when
                // SFDBarCodeCount is at most 2 and the taxpayer is not bankrupt. Otherwise it
                // stays _842.
                string set_count = _842;
                if (SFDBarCodeCount <= 2)
                {
                    if (!engMgr.IsBankrupt)
                    {
                        set_count = Convert.ToString(UC);
                        set_count = set_count.PadLeft(2, '0');
                    }
                }

                strBarCodeData += set_count;
                strBarCodeData += submissionCounter;
                strBarCodeData += sPCiras;

                // Outside the Netfile product, when a license key is set, the license text is the
                // stored property for that key. Null or empty text falls back to the separator.
                // Every path writes 37 characters, and the A after it makes 38.
                if (!TaxApplication.IsProductVersionNetfile
                    && ApplicationStorage.LicKey != null
                    && ApplicationStorage.LicKey.Length != 0)
                {
                    string licenseName = ApplicationStorage.GetProperty(ApplicationStorage.LicKey);
                    string licenseText = licenseName != null && !licenseName.Equals(string.Empty) ? licenseName : LITERAL._738;
                    strBarCodeData += FixStrSize(licenseText, 37);
                }
                else
                {
                    strBarCodeData += FixStrSize(LITERAL._738, 37);
                }
                
                //fill last character if required(37+A= 38)
                strBarCodeData += LITERAL.A;

                // The spouse self-employed flag is S_Y only when column _841 is not null and holds
                // S_YES. A null column writes S_N.
                if (!userInfo.IsNull(userInfo.Table.Columns[_841]))
                {
                    strBarCodeData += userInfo.SpouseSelfEmployed.Equals(TaxConst.S_YES) ? TaxConst.S_Y : TaxConst.S_N;
                }
                else
                {
                    strBarCodeData += TaxConst.S_N;
                }

                // Defaults to S_N. Only the S_WNT_NOT_PENSIONABLE answer in _870 gives S_Y.
                string spouseStatus = TaxConst.S_N;
                if (GetString(userInfo, _870).Equals(TaxConst.S_NOT_WORKED_LASTYEAR))
                {
                    spouseStatus = TaxConst.S_N;
                }
                else if (GetString(userInfo, _870).Equals(TaxConst.S_WNT_NOT_PENSIONABLE))
                {
                    spouseStatus = TaxConst.S_Y;
                }

                strBarCodeData += spouseStatus;

                // The same variable is reused for a separate one-character field: R for a
                // full-time certified student, LITERAL.A for disabled, and _808 otherwise.
                spouseStatus = _808;
                if (GetString(userInfo, _877).Equals(TaxConst.S_FULLTIME_CERTIFIED_STUDENT))
                {
                    spouseStatus = R;
                }
                else if (GetString(userInfo, _877).Equals(TaxConst.S_DISABLED))
                {
                    spouseStatus = LITERAL.A;
                }

                strBarCodeData += spouseStatus;

                //provincial questions
                string sProvCredit = _923;
                // The provincial answers start at their "no" values and _923. Only the ON/BC, MB
                // and NS branches change them. All five are appended in the same order for every
                // province.
                spouseStatus = TaxConst.S_N;
                string privateHealthCover = TaxConst.S_N;
                string trans_plan = TaxConst.S_N;
                string sProvCreditQ2 = TaxConst.S_N;

                if (ProvSymbol.Equals(Prov.ON) || ProvSymbol.Equals(Prov.BC))
                {
                    // For ON and BC, the credit answer comes from SECTION17 _933. sProvCredit
                    // comes from userInfo _946 and is kept only when it has exactly 5 characters.
                    // Private health cover is taken from Tlicho2.
                    String prov_credit = GetString(SECTION17, _933);

                    sProvCredit = GetString(userInfo, _946);
                    if (sProvCredit.Length != 5)
                    {
                        sProvCredit = _923;
                    }

                    if (prov_credit.Equals(TaxConst.S_YES))
                    {
                        spouseStatus = TaxConst.S_Y;
                    }
                    else if (prov_credit.Equals(TaxConst.S_NO))
                    {
                        spouseStatus = TaxConst.S_N;
                    }

                    if (!userInfo.IsTlicho2Null())
                    {
                        if (userInfo.Tlicho2.Equals(TaxConst.S_YES))
                        {
                            privateHealthCover = TaxConst.S_Y;

                        }
                        else if (userInfo.Tlicho2.Equals(TaxConst.S_NO))
                        {
                            privateHealthCover = TaxConst.S_N;
                        }
                    }
                }
                else if (ProvSymbol.Equals(Prov.MB))
                {
                    // For MB, only the credit answer in SECTION17 _933 is used. The other
                    // provincial fields keep their defaults.
                    String m_credit = GetString(SECTION17, _933);

                    if (m_credit.Equals(TaxConst.S_YES))
                    {
                        spouseStatus = TaxConst.S_Y;

                    }
                    else if (m_credit.Equals(TaxConst.S_NO))
                    {
                        spouseStatus = TaxConst.S_N;
                    }
                }
                else if (ProvSymbol.Equals(Prov.NS))
                {
                    // For NS, the credit answer is read from SECTION17 _946, not _933 as in the
                    // other branches. _933 holds the second-question value here.
                    String ns_credit = GetString(SECTION17, _946);

                    if (ns_credit.Equals(TaxConst.S_YES))
                    {
                        spouseStatus = TaxConst.S_Y;

                    }
                    else if (ns_credit.Equals(TaxConst.S_NO))
                    {
                        spouseStatus = TaxConst.S_N;
                    }

                    String prov_cr_q2 = GetString(SECTION17, _933).Trim();
                    int digi;
                    // The second question accepts only the integers 1 to 5 after trimming. "3" is
                    // kept, while "7", "0" or "abc" leave S_N.
                    if (Int32.TryParse(prov_cr_q2, out digi))
                    {
                        if ((digi >= 1) && (digi <= 5))
                        {
                            sProvCreditQ2 = prov_cr_q2;
                        }
                    }

                    String ns_trans = GetString(SECTION17, _953).Trim();

                    // The yes answer is matched with StartsWith and the no answer with exact
                    // Equals. Any other text leaves the S_N default.
                    if (ns_trans.StartsWith(TaxConst.S_YES))
                    {
                        trans_plan = TaxConst.S_Y;
                    }
                    else if (ns_trans.Equals(TaxConst.S_NO))
                    {
                        trans_plan = TaxConst.S_N;
                    }
                }

                strBarCodeData += spouseStatus;
                strBarCodeData += sProvCreditQ2;
                strBarCodeData += trans_plan;
                strBarCodeData += sProvCredit;
                strBarCodeData += privateHealthCover;

                // The province symbol is written again only when it has two characters and differs
                // from ProvTerr. Otherwise _806 is written, so this slot is always filled.
                if (pnc.Length == 2)
                {
                    if (!pnc.Equals(userInfo.ProvTerr))
                    {
                        strBarCodeData += pnc;
                    }
                    else
                    {
                        strBarCodeData += _806;
                    }
                }
                else
                {
                    strBarCodeData += _806;
                }

                // The flag is S_Y only when IndAct is not null and starts with S_YES.
                strBarCodeData += Netfile.IsIndActNull() == false && Netfile.IndAct.StartsWith(TaxConst.S_YES) ? TaxConst.S_Y : TaxConst.S_N;

                //C reserved
                strBarCodeData += LITERAL._913;

                //D. have properties outside canada
                strBarCodeData += _923;

                // The foreign-property flag is S_Y only for an exact S_YES. Any other value,
                // including an empty one, writes S_N.
                if (userIncome.ForeignProperty.Equals(TaxConst.S_YES))
                {
                    strBarCodeData += TaxConst.S_Y;
                }
                else
                {
                    strBarCodeData += TaxConst.S_N;
                }


                // Outside the Netfile product, one marker is chosen in this order: nonzero T183
                // _098, then L490 null or S_YES, then the third code. After that the e-filer
                // number is appended if it is valid.
                if (!TaxApplication.IsProductVersionNetfile)
                {
                    //E. this section reserved for efile
                    if (Nzero(GetValue(strT183, _098)))
                    {
                        strBarCodeData += _2914;
                    }
                    else if (Netfile.IsL490Null() == true || Netfile.L490.Equals(TaxConst.S_YES))
                    {
                        strBarCodeData += _2932;
                    }
                    else
                    {
                        strBarCodeData += _2947;
                    }

                    String eFilerNumber = TaxApplication.eFilerNumber;
                    // The e-filer number is appended with the _2962 prefix only when it has 5
                    // characters, starts with a letter, and its last four characters parse as an
                    // int. "A1234" is accepted and "12345" is not. Any exception here only leaves
                    // the field out.
                    if (eFilerNumber.Length == 5)
                    {
                        try
                        {
                            if (char.IsLetter(eFilerNumber.Substring(0, 1).ToCharArray()[0]))
                            {
                                int val;
                                if (Int32.TryParse(eFilerNumber.Substring(1), out val))
                                {
                                    strBarCodeData += _2962 + eFilerNumber;
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                //F./G. accessed cra site
                if (GetString(Netfile, LITERAL._FREETAX).Equals(TaxConst.S_YES))
                {
                    // From here on, the markers are written only when their condition holds. They
                    // are present or absent rather than fixed-width, so later content has no fixed
                    // offset.
                    strBarCodeData += _3007;
                }

                // fta q2
                if (GetString(Netfile, _2905).Equals(TaxConst.S_YES))
                {
                    strBarCodeData += _3018;
                }

                //fta q3
                if (GetString(Netfile, _2891).Equals(TaxConst.S_YES))
                {
                    strBarCodeData += _3029;
                }


                //describe special circumstances
                if (NoIncome)
                {
                    // The no-income marker is written only when NoIncome is true.
                    strBarCodeData += _3042;
                }

                // The spouse-income marker is considered only for a married taxpayer whose _823
                // answer is S_YES and whose spouse net income is zero.
                bool includeSpouseNetIncome = false;
                if (IsMaried)
                {//amount encroded is zero
                    spouseAmount1 = GetString(userInfo, _823);
                    if (spouseAmount1.Equals(TaxConst.S_YES))
                    {
                        if (Zero(userInfo.SpouceNetIncome))
                        {
                            includeSpouseNetIncome = true;
                            if (GetString(Netfile, _2859).Equals(TaxConst.S_YES))
                            { //did not recieve all slips
                                // When not all slips were received, GenIfSupportField(5522)
                                // decides the flag. The marital-status check right after sets it
                                // back to true for S_YES and S_NO, so that result only matters for
                                // other statuses.
                                includeSpouseNetIncome = GenIfSupportField(5522);
                            }

                            if (userInfo.MaritalStatus.Equals(TaxConst.S_YES) || userInfo.MaritalStatus.Equals(TaxConst.S_NO))
                            {
                                includeSpouseNetIncome = true;
                            }

                            if (includeSpouseNetIncome)
                            {
                                strBarCodeData += _3055;
                            }
                        }
                    }
                }

                // The federal section is the _474 marker followed by KC of the federal net-file
                // table.
                strBarCodeData += _474;
                strBarCodeData += KC(fedNettableData);

                double thousands;
                double amount;
                bool housingRemissionOnly = false;
                // When Lohouse_o is nonzero but L371 is zero, the _560 marker is written and
                // housingRemissionOnly is set. That flag skips the Alberta block below.
                thousands = GetMultiValue(TXPREPQ_TXPREPQ_ERT, "Lohouse_o");
                if (Nzero(thousands))
                {
                    if (Zero(Netfile.L371))
                    {
                        strBarCodeData += _560;
                        housingRemissionOnly = true;
                    }
                }
            
                // For Alberta, L371 is written as a truncated int after _586, but only when L5032
                // is zero and L371 is nonzero.
                if (!housingRemissionOnly && ProvSymbol.Equals(Prov.AB))
                {
                    if (Zero(Netfile.L5032)) 
                    {//if solo parent is checked; we just put ab fuel amount.
                     //because once solo parent checked, number of housedhold becomes
                     //N/A. so we do not neeed reisndence code since ab does not have
                     //any special rule  QT_AND_AB_RULES_CONFIG: QT_Without_sp_AB: Same as housing remission+ab fuel credit
                     //but then if Lo_SolPa is not checked then use residence code too

                        if (Nzero(Netfile.L371))
                        {
                            strBarCodeData += _586 + Convert.ToString((int)Netfile.L371);
                        }
                    }
                }

                // Both values are summed across NON_REFUND_CREDITS and ABATEMENTS. Each sum is
                // written as a truncated int only when NzeroDol accepts it. For example, 1500.9 is
                // written as 1500.
                thousands = GetMultiValue(NON_REFUND_CREDITS, _1082) + GetMultiValue(ABATEMENTS, _1082);
                amount = GetMultiValue(NON_REFUND_CREDITS, "Net_amount") + GetMultiValue(ABATEMENTS, "Net_amount");

                if (NzeroDol(thousands))
                {
                    strBarCodeData += _573 + Convert.ToString((int)thousands);
                }

                if (NzeroDol(amount))
                {
                    strBarCodeData += _592 + Convert.ToString((int)amount);
                }


                // Reads the T1170 row at the same rowId. Each marker is written only when the
                // T1170 amount is nonzero and the matching section amount is zero.
                TaxDataRep.T1170Row t1170 = ((DataTable)engMgr.DataCache.T1170).Rows[rowId] as TaxDataRep.T1170Row;
                if (Nzero(t1170.L6822))
                {
                    if (Zero(GetValue(SECTION12, "amount_9")))
                    {
                        strBarCodeData += _619;
                    }
                }

                if (Nzero(t1170.L6824))
                {
                    if (Zero(GetValue(SECTION8, "amount")))
                    {
                        strBarCodeData += _638;
                    }
                }

                // Non-paper products only. When GC() holds, each of the three prior-year credit
                // fields is appended with its own prefix if it is not empty.
                if (TaxApplication.ProductVersion != ProductVersion.Paper_2021)
                {
                    if (GC())
                    {
                        string credit_claimed_before = GetString(CREDIT_CLAIMED_PRIOR_YEAR, "amount_str");
                        if (credit_claimed_before.Length != 0)
                        {
                            strBarCodeData += _653 + credit_claimed_before;
                        }

                        credit_claimed_before = GetString(CREDIT_CLAIMED_PRIOR_YEAR, "Text");
                        if (credit_claimed_before.Length != 0)
                        {
                            strBarCodeData += _672 + credit_claimed_before;
                        }

                        credit_claimed_before = GetString(CREDIT_CLAIMED_PRIOR_YEAR, "Text2");
                        if (credit_claimed_before.Length != 0)
                        {
                            strBarCodeData += _695 + credit_claimed_before;
                        }
                    }

                    if (Nzero(GetValue(strT183, _098)))
                    {
                        strBarCodeData += _716 + ToDolCents(userTaxResult.Line484);
                        strBarCodeData += _744 + ToDolCents(GetValue(strT183, _098));
                        strBarCodeData += _767 + GetString(strT183, _802) + GetString(strT183, _825) + GetString(strT183, _845);
                    }

                }


                //quatatens go here
                String strQatatens = KC(provNettableData);
                // The provincial section, with its _221 marker, is written only when KC returns
                // something for the provincial table.
                if (strQatatens.Length != 0)
                {
                    strBarCodeData += _221;
                    strBarCodeData += strQatatens;
                }

                //ending marker
                strBarCodeData += _883;

                // The length prefix counts its own four characters. A body of 1234 characters
                // gives "1238", and a body of 96 gives "0100". PadLeft never truncates, so a body
                // longer than 9995 characters gets a five-digit prefix.
                String strBarCodeLength = Convert.ToString(strBarCodeData.Length + 4);
                strBarCodeLength = strBarCodeLength.PadLeft(4, '0');
                strBarCodeData = strBarCodeData.Insert(0, strBarCodeLength);

                return strBarCodeData;
            }
            catch(Exception ex)
            {
                // Notifications are turned back on before the exception goes up, so a failed build
                // does not leave them disabled.
                engMgr.DisableNotification = false;
                throw ex;
            }
        }

        /// <summary>
        /// Each read of this property builds a new schema set from five embedded resource streams,
        /// whose names are assemblyName plus the file name. A null target namespace lets each
        /// schema supply its own.
        /// </summary>
        public static XmlSchemaSet T1135_XSD
        {
            get {
                Assembly assembly = Assembly.GetExecutingAssembly();

                XmlSchemaSet sc = new XmlSchemaSet();
                XmlTextReader reader = new XmlTextReader(assembly.GetManifestResourceStream(assemblyName + "R1135.2008.1_v2.6.xsd"));
                XmlSchema schema = sc.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(assemblyName + "R1183.2023.1_v3.8.xsd"));
                schema = sc.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(assemblyName + "R9999.2018.1_v2.3.xsd"));
                schema = sc.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(assemblyName + "R9999.2018.3_v2.5.xsd"));
                schema = sc.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(assemblyName + "T183.2022.1_v2.3.xsd"));
                schema = sc.Add(null, reader);

                return sc;
            }
        }

        /// <summary>
        /// Checks the T1135 row at rowId and returns one localized message per failed rule. An
        /// empty collection means every check passed. The checks run independently, so a single bad
        /// answer can produce several messages.
        /// </summary>
        public StringCollection ValidateT1135()
        {
            StringCollection errors = new StringCollection();

            TaxDataRep.T1135Row row = ((DataTable)engMgr.DataCache.T1135).Rows[rowId] as TaxDataRep.T1135Row;
            // && binds tighter than ||, so this fires when id_code is null or is neither S_YES nor
            // S_NO.
            if (row.Isid_codeNull() || !row.id_code.Equals(TaxConst.S_YES) && !row.id_code.Equals(TaxConst.S_NO))
            {
                int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_IndCodeNotSet));
            }

            if (!row.Isid_codeNull())
            {
                // An id_code of S_NO conflicts with self-employment of the taxpayer, or of a
                // spouse marked S_YES.
                if (row.id_code.Equals(TaxConst.S_NO))
                {
                    if (HasSelfEmployment
                        || (!userInfo.IsSpouseSelfEmployedNull() && userInfo.SpouseSelfEmployed.Equals(TaxConst.S_YES)))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.IdCode2SelfEmpl));
                    }
                }
            }

            // Both AorB and AorB2 must be set to exactly S_YES or S_NO. Each one has its own
            // message.
            if (row.IsAorBNull() || (!row.AorB.Equals(TaxConst.S_YES) && !row.AorB.Equals(TaxConst.S_NO)))
            {
                int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_AorB_notSet));
            }

            if (row.IsAorB2Null() || (!row.AorB2.Equals(TaxConst.S_YES) && !row.AorB2.Equals(TaxConst.S_NO)))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_AorB_notSet2));
            }

            if (!row.IsAorB2Null())
            {
                if (!row.IsAorBNull())
                {
                    // When AorB is S_NO, AorB2 must also be S_NO. The pair AorB S_NO and AorB2
                    // S_YES adds the notSet3 message.
                    if (row.AorB.Equals(TaxConst.S_NO))
                    {
                        if (!row.AorB2.Equals(TaxConst.S_NO))
                        {
                            int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_AorB_notSet3));
                        }
                    }
                }
            }

            if (!row.IsAorB2Null())
            {
                if (row.AorB2.Equals(TaxConst.S_YES))
                {
                    // With AorB2 S_YES, having any of L1_4_5 to L7_4_5 nonzero together with a
                    // nonzero Revenu is a conflict. The remaining part-A checks run only when all
                    // seven of those are zero.
                    if (!Zero(row.L1_4_5) || !Zero(row.L2_4_5) || !Zero(row.L3_4_5) || !Zero(row.L4_4_5) || !Zero(row.L5_4_5) || !Zero(row.L6_4_5) || !Zero(row.L7_4_5))
                    {
                        if (Nzero(row.Revenu))
                        {
                            int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_B_Filled));
                        }
                    }
                    else
                    {
                        // A missing or zero Revenu is allowed only when IncNil starts with S_YES.
                        // The same rule applies to GorP with GPNil.
                        if (row.IsRevenuNull() || Zero(row.Revenu))
                        { //amount r must have a valid value.
                            if (row.IsIncNilNull() || !(row.IncNil.StartsWith(TaxConst.S_YES)))
                            {
                                int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_Income));
                            }
                        }

                        if (row.IsGorPNull() || Zero(row.GorP))
                        {
                            if (row.IsGPNilNull() || !(row.GPNil.StartsWith(TaxConst.S_YES)))
                            {
                                int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_GorP));
                            }
                        }

                        // Income above 250000 is flagged. Exactly 250000 passes, while 250000.01
                        // fails.
                        if (row.Revenu > 250000)
                        {
                            int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_IncomeGT250K));
                        }

                        // At least one of the property-type answers A1 to A7 must start with
                        // S_YES. If none does, a single message is added.
                        if ((row.IsA1Null() || !row.A1.StartsWith(TaxConst.S_YES))
                            && (row.IsA2Null() || !row.A2.StartsWith(TaxConst.S_YES))
                            && (row.IsA3Null() || !row.A3.StartsWith(TaxConst.S_YES))
                            && (row.IsA4Null() || !row.A4.StartsWith(TaxConst.S_YES))
                            && (row.IsA5Null() || !row.A5.StartsWith(TaxConst.S_YES))
                            && (row.IsA6Null() || !row.A6.StartsWith(TaxConst.S_YES))
                            && (row.IsA7Null() || !row.A7.StartsWith(TaxConst.S_YES)))
                        {
                            int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_TypeProperty));
                        }

                        // At least one of Cnt1 to Cnt3 must have exactly 3 characters. Once that
                        // holds, every non-empty code is checked with TI(code, true), and each bad
                        // one adds its own message naming the code.
                        if ((row.IsCnt1Null() || row.Cnt1.Length != 3)
                            && (row.IsCnt2Null() || row.Cnt2.Length != 3)
                            && (row.IsCnt3Null() || row.Cnt3.Length != 3))
                        {
                            int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_A_CountryCode));
                        }
                        else
                        {
                            if (!row.IsCnt1Null())
                            {
                                if (row.Cnt1.Length != 0)
                                {
                                    if (!TI(row.Cnt1, true))
                                    {
                                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, TaxConst.S_YES, row.Cnt1));
                                    }
                                }
                            }

                            if (!row.IsCnt2Null())
                            {
                                if (row.Cnt2.Length != 0)
                                {
                                    if (!TI(row.Cnt2, true))
                                    {
                                        errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, TaxConst.S_YES, row.Cnt2));
                                    }
                                }
                            }

                            if (!row.IsCnt3Null())
                            {
                                if (row.Cnt3.Length != 0)
                                {
                                    if (!TI(row.Cnt3, true))
                                    {
                                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, TaxConst.S_YES, row.Cnt3));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (!row.IsAorB2Null())
            {
                if (row.AorB2.Equals(TaxConst.S_NO))
                {
                    // With AorB2 S_NO, all fourteen listed amount fields being zero adds the
                    // not-filled message. A nonzero Revenu or GorP adds a conflict message
                    // separately.
                    if (Zero(row.L1_4_5) && Zero(row.L2_4_5) && Zero(row.L3_4_5)
                        && Zero(row.L4_4_5) && Zero(row.L5_4_5) && Zero(row.L6_4_5) && Zero(row.L7_4_5)
                        && Zero(row.L1_5_5)
                        && Zero(row.L2_6_5) && Zero(row.L3_6_5) && Zero(row.L4_6_5)
                        && Zero(row.L5_6_5) && Zero(row.L6_6_5) && Zero(row.L7_6_5))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_B_Not_Filled));
                    }

                    if (Nzero(row.Revenu) || Nzero(row.GorP))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_B_A_Filled));
                    }

                    // Each part-3 section must pass ValidateSectionEntries, and its cached table
                    // must pass ValidateTableRows with a count of 3, 4 or 5 for that table. The
                    // second argument of the message tells the user which line is incomplete.
                    if (!ValidateSectionEntries(L2001) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT1, 3))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, TaxConst.S_YES));
                    }

                    if (!ValidateSectionEntries(L2002) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT2, 4))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, TaxConst.S_NO));
                    }

                    if (!ValidateSectionEntries(L2004) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT3, 4))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, TaxConst.S_DIVORCED));
                    }

                    if (!ValidateSectionEntries(L2009) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT4, 5))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, "5" ));
                    }

                    if (!ValidateSectionEntries(L2010) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT5, 4))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, "6" ));
                    }

                    if (!ValidateSectionEntries(L2011) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT6, 4))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, "7" ));
                    }

                    if (!ValidateSectionEntries(L2012) || !ValidateTableRows((DataTable)engMgr.DataCache.T1135_AT7, 4))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1135_B_IncompleteLine, "8" ));
                    }

                    String cntryCode = "";
                    // ValidateSectionCodes returns the bad code through cntryCode, which goes into
                    // the message. The third argument is false for L2001 and L2010 and true for
                    // the other sections.
                    if (!ValidateSectionCodes(L2001, out cntryCode, false))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 client", cntryCode));
                    }

                    if (!ValidateSectionCodes(L2002, out cntryCode, true))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 prp", cntryCode));
                    }

                    if (!ValidateSectionCodes(L2004, out cntryCode, true))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 intrest", cntryCode));
                    }

                    if (!ValidateSectionCodes(L2009, out cntryCode, true))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 part9",cntryCode));
                    }

                    if (!ValidateSectionCodes(L2010, out cntryCode, false))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 part10",cntryCode));
                    }

                    if (!ValidateSectionCodes(L2011, out cntryCode, true))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 part11", cntryCode));
                    }

                    if (!ValidateSectionCodes(L2012, out cntryCode, true))
                    {
                        int result = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T1135_InvalidCountryCode, "part3 part12", cntryCode));
                    }
                }
            }

            // A certifier name is required in every case, whatever the answers above, so it is
            // checked last and on its own.
            if (row.Isc_pnameNull() || row.c_pname.Length == 0)
            {
                int result = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1135_CertNameRequire));
            }

            return errors;
        }
    }
}
