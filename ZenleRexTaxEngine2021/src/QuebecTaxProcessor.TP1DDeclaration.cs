/*
 * Builds the Quebec TP1D declaration as an XmlDocument, validates it and returns it. A
 * transmission header and a declaration header are filled first, then the taxpayer's identity
 * fields. The financial-information part is then serialized into an XmlDocument, patched by a long
 * run of WriteMappedFields and AddNode calls, each gated by a Require* flag or a value test, and
 * deserialized back into the object. The spouse block repeats that serialize, patch and
 * deserialize round trip, and the dependant arrays are sized from counts and filled by helper
 * calls. The whole TP1D object is then serialized, post-processed and validated. Tables for
 * schedules that are not required go on engMgr's exclusion list, which the finally block clears
 * when skipExclusions is false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        /// <summary>
        /// Returns the finished and validated TP1D document. progress is passed only to
        /// AddSFDForms, skipExclusions suppresses most ExcludeTable calls and the final
        /// ClearExcludeList, and isAmended adds the amendment indicator and description. Any
        /// exception raised while building propagates unchanged; only a validation failure is
        /// rewrapped with a prefixed message.
        /// </summary>
        private XmlDocument AUR(NetfileProgress progress, bool skipExclusions, bool isAmended)
        {
            // The try exists for the finally block at the end, so the exclusion list is cleared
            // whether the build returns normally or throws part way through.
            try
            {
                // netfileDs holds the mapping tables; each schedule below hands one of its tables
                // to WriteMappedFields.
                QCNetfileDS netfileDs = DS;
                string completeSin;
                string certDate;
                string certTime;
                string certNum;
                ushort slipNum;
                MRQXML.TP1D tp1d;
                MRQXML.TP1DDeclaration decl;
                MRQXML.TP1DTransmission transmission;
                string fullAddress;
                // fedTable is computed once, after the identity fields are set, and is then passed
                // to every WriteMappedFields call.
                System.Data.DataTable fedTable;

                // The SIN is stored as an int, so ToString yields only the digits actually
                // present. An eight-character result gets a fixed prefix; any other length is sent
                // as is in TP11.
                int userSin = userInfo.SIN;
                completeSin = userSin.ToString();
                if (completeSin.Length == 8)
                {
                    // Example: 12345678 prints as eight characters and is prefixed, while
                    // 123456789 prints as nine characters and is left unchanged.
                    completeSin = global::A.MU.R(102) + completeSin;
                }

                // The transmission date and time come from two separate reads of the local clock,
                // each formatted with its own fixed pattern string.
                certDate = System.DateTime.Now.ToString(global::A.MU.R(2105));
                certTime = System.DateTime.Now.ToString(global::A.MU.R(20522));
                // The transmission number is read from Next_QC_ISA once and reused only for
                // NoTransm.
                certNum = Next_QC_ISA;
                // One declaration is built per call, so the sequence number is always 1.
                slipNum = 1;
                // DCN_Number is bumped only for the current product version; other versions leave
                // it untouched.
                if (TaxApplication.ProductVersion == cdProductVersion.CURRENT_PRODUCT_VERSION)
                {
                    // The value is read and then written back plus one, so each call on the
                    // current version advances DCN_Number by exactly one.
                    int dcn = DCN_Number;
                    DCN_Number = dcn + 1;
                }

                tp1d = new MRQXML.TP1D();
                decl = new MRQXML.TP1DDeclaration();
                transmission = new MRQXML.TP1DTransmission();
                transmission.DateTransm = certDate; 
                transmission.NoTransm = certNum;
                transmission.HeureTransm = certTime; 
                // Example: slipNum 1 converts to "1", and PadLeft to four characters with '0'
                // turns it into "0001".
                decl.noSeqDecl = System.Convert.ToString(slipNum).PadLeft(4, '0');
                tp1d.Declaration = decl;
                tp1d.Transmission = transmission;

                // NoControleDecl must exist before NoPrep is assigned in either branch below, or
                // the assignment would throw on a null reference.
                decl.InfoDeclaration = new MRQXML.TP1DDeclarationInfoDeclaration();
                decl.InfoDeclaration.NoControleDecl = new MRQXML.TP1DDeclarationInfoDeclarationNoControleDecl();
                // Non-current product versions send the preparer number configured in
                // TaxApplication; the current version sends a fixed value instead.
                if (TaxApplication.ProductVersion != cdProductVersion.CURRENT_PRODUCT_VERSION)
                {
                    decl.InfoDeclaration.NoControleDecl.NoPrep = TaxApplication.QCPreparerNumber;
                }
                else
                {
                    decl.InfoDeclaration.NoControleDecl.NoPrep = global::A.MU.R(20550);
                }
                // YQR supplies the software serial number for the declaration header.
                decl.InfoDeclaration.NoSerieLogcl = YQR;

                // Amended returns read the first QC_NETFILE row, so that table must hold at least
                // one row; Rows[0] throws otherwise.
                if (isAmended)
                {
                    TaxQCDataRep.QC_NETFILERow netfileRow = KF.QC_NETFILE.Rows[0] as TaxQCDataRep.QC_NETFILERow;
                    decl.InfoDeclaration.IndAmend = MRQXML.indicateur.Item1;
                    // XmlSerializer writes a value-type field only when its matching Specified
                    // flag is true, so every indicator set in this method is paired with one.
                    decl.InfoDeclaration.IndAmendSpecified = true;  
                    // DescAmend is set only for a non-empty RefDesc; an empty description leaves
                    // the element out of the output.
                    if (netfileRow.RefDesc.Length > 0)
                    {
                        decl.InfoDeclaration.DescAmend = netfileRow.RefDesc;
                    }
                }

                // The partner id is fixed. The product id and certification code get default
                // values here and are overridden per platform just below.
                decl.InfoDeclaration.IdPartenaire = global::A.MU.R(20561);

                decl.InfoDeclaration.IdProduit = global::A.MU.R(20594);
                decl.InfoDeclaration.CodeCertification = global::A.MU.R(20627);
                // Windows, iOS and Android each replace both values; any other platform keeps the
                // defaults assigned just above the switch.
                switch (TaxApplication.CurrentPlatform)
                {
                    case Platform.Windows:
                        decl.InfoDeclaration.IdProduit = global::A.MU.R(20648);
                        decl.InfoDeclaration.CodeCertification = global::A.MU.R(20681);
                        break;
                    case Platform.iOS:
                        decl.InfoDeclaration.IdProduit = global::A.MU.R(20702);
                        decl.InfoDeclaration.CodeCertification = global::A.MU.R(20735);
                        break;
                    case Platform.Android:
                        decl.InfoDeclaration.IdProduit = global::A.MU.R(20756);
                        decl.InfoDeclaration.CodeCertification = global::A.MU.R(20789);
                        break;
                }

                // For this one engMgr.SIN value the certification code is replaced again. Because
                // this runs after the platform switch, it overrides whatever the switch chose.
                if (engMgr.SIN == 246452007)
                {
                    decl.InfoDeclaration.CodeCertification = global::A.MU.R(20810);
                }

                // The software version reported with the declaration comes from
                // TaxFormProcessor.CurrentVersion.
                decl.InfoDeclaration.NoVersionLogcl = TaxFormProcessor.CurrentVersion;

                // Both containers are created before any TP1D_Particulier field is set, since
                // every assignment that follows goes through them.
                decl.Formulaire_TP1D = new MRQXML.TP1DDeclarationFormulaire_TP1D();
                decl.Formulaire_TP1D.TP1D_Particulier = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Particulier();

                // The email address and the TP550 and TP551 consent flags are sent only by the
                // current product version.
                if (TaxApplication.ProductVersion == cdProductVersion.CURRENT_PRODUCT_VERSION)
                {
                    if (!DF.IsemailNull())
                    {
                        // An email is kept only when it has 7 to 69 characters. For example, a
                        // 6-character or a 70-character address is dropped silently, with no
                        // error.
                        if (DF.email.Length > 6 && DF.email.Length < 70)
                        {
                            decl.Formulaire_TP1D.TP1D_Particulier.TP552 = DF.email;
                        }
                    }

                    // TP550 and TP551 are set only when the stored line equals the fixed match
                    // value. Any other value, or null, leaves them unspecified.
                    if (!DF.IsL550Null())
                    {
                        if (DF.L550.Equals(global::A.MU.R(416)))
                        {
                            decl.Formulaire_TP1D.TP1D_Particulier.TP550 = MRQXML.indicateur.Item1;
                            decl.Formulaire_TP1D.TP1D_Particulier.TP550Specified = true;
                        }
                    }
                    if (!DF.IsL551Null())
                    {
                        if (DF.L551.Equals(global::A.MU.R(416)))
                        {
                            decl.Formulaire_TP1D.TP1D_Particulier.TP551 = MRQXML.indicateur.Item1;
                            decl.Formulaire_TP1D.TP1D_Particulier.TP551Specified = true;
                        }
                    }
                }

                // The last and first names both go through MakeQCValidName with the same
                // arguments, 2 and 30.
                decl.Formulaire_TP1D.TP1D_Particulier.TP1 = MakeQCValidName(userInfo.LastName, 2, 30);
                decl.Formulaire_TP1D.TP1D_Particulier.TP2 = MakeQCValidName(userInfo.FirstName, 2, 30);
                // The DF column named by this string chooses between two layouts. On a match, TP3
                // is flagged, TP5 is derived from the user's language and TP10 gets a fixed value.
                // Otherwise only TP10 is set, chosen by a prefix test.
                if (GetString(DF as System.Data.DataRow, global::A.MU.R(20831)).Equals(global::A.MU.R(392)))
                {
                    decl.Formulaire_TP1D.TP1D_Particulier.TP3 = MRQXML.indicateur.Item1;
                    decl.Formulaire_TP1D.TP1D_Particulier.TP3Specified = true;
                    // TP5 takes one of two fixed values, depending on whether userInfo.Language
                    // equals the compared string.
                    decl.Formulaire_TP1D.TP1D_Particulier.TP5 = userInfo.Language.Equals(global::A.MU.R(557)) ? global::A.MU.R(392) : global::A.MU.R(395);
                    decl.Formulaire_TP1D.TP1D_Particulier.TP10 = global::A.MU.R(5242);
                }
                else
                {
                    // TP10 takes one fixed value when the looked-up string starts with the
                    // compared prefix. Otherwise it takes the same fixed value that the matching
                    // branch uses.
                    decl.Formulaire_TP1D.TP1D_Particulier.TP10 = GetString(global::A.MU.R(20838), global::A.MU.R(20859)).StartsWith(global::A.MU.R(899)) ? global::A.MU.R(20870) : global::A.MU.R(5242);
                }
                // TP4 is copied straight from DF.Sex, with no length or null test here.
                decl.Formulaire_TP1D.TP1D_Particulier.TP4 = DF.Sex;

                // Dates are converted with ToQCDate only when the stored string has exactly eight
                // characters; any other length leaves TP6 unset. Every date field in this method
                // follows the same eight-character rule unless noted otherwise.
                if (userInfo.DateOfBirth.Length == 8)
                {
                    decl.Formulaire_TP1D.TP1D_Particulier.TP6 = ToQCDate(userInfo.DateOfBirth);
                }

                // The apartment and street numbers are copied unchanged when they are present and
                // non-empty.
                if (!userInfo.IsAptNumbNull() && userInfo.AptNumb.Length > 0)
                {
                    decl.Formulaire_TP1D.TP1D_Particulier.TP701 = userInfo.AptNumb;
                }
                if (!userInfo.IsStreetNumbNull())
                {
                    if (userInfo.StreetNumb.Length != 0)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP702 = userInfo.StreetNumb;
                    }
                }
                
                // fullAddress is assembled from the street name, then a separator string, then the
                // PO box and the rural route, each passed through MakeValidAddress.
                fullAddress = "";
                if (!userInfo.IsStreetNameNull())
                {
                    if (userInfo.StreetName.Length != 0)
                    {
                        fullAddress = MakeValidAddress(userInfo.StreetName);
                    }
                }

                // The separator is appended only after a non-empty street name, so an address
                // without a street name starts directly with the PO box or rural route.
                if (fullAddress.Length != 0)
                {
                    fullAddress = fullAddress + global::A.MU.R(118);
                }
                if (!userInfo.IsPoBoxNull())
                {
                    if (userInfo.PoBox.Length != 0)
                    {
                        fullAddress = fullAddress + MakeValidAddress(userInfo.PoBox);
                    }
                }
                if (!userInfo.IsRRNull())
                {
                    if (userInfo.RR.Length != 0)
                    {
                        fullAddress = fullAddress + MakeValidAddress(userInfo.RR);
                    }
                }

                // If nothing was collected, the separator string alone becomes the address. After
                // trimming, the length test below decides whether anything is sent.
                if (fullAddress.Length == 0)
                {
                    fullAddress = global::A.MU.R(118);
                }

                // The address is cut to 50 characters before it is trimmed, so spaces left at the
                // cut point are removed. For example, a 60-character address becomes its first 50
                // characters, then trimmed.
                if (fullAddress.Length > 50)
                {
                    fullAddress = fullAddress.Substring(0, 50);
                }

                fullAddress = fullAddress.Trim();

                // An address is sent only when it is longer than one character after trimming;
                // otherwise TP703 stays unset.
                if (fullAddress.Length > 1)
                {
                    decl.Formulaire_TP1D.TP1D_Particulier.TP703 = fullAddress;
                }
                    

                // The city uses the arguments 2 and 40. The province goes through ProvForQC, and
                // the postal code is copied unchanged.
                decl.Formulaire_TP1D.TP1D_Particulier.TP801 = MakeQCValidName(userInfo.City, 2, 40);
                decl.Formulaire_TP1D.TP1D_Particulier.TP802 = ProvForQC(userInfo.ProvTerr);

                decl.Formulaire_TP1D.TP1D_Particulier.TP9 = userInfo.PostalCode;

                // completeSin was prepared at the top of the method, with the eight-character
                // prefix rule already applied.
                decl.Formulaire_TP1D.TP1D_Particulier.TP11 = completeSin;

                // TP12 takes one fixed value when IsQcMaried is true and the other otherwise. The
                // same flag gates the spouse block further down.
                decl.Formulaire_TP1D.TP1D_Particulier.TP12 = IsQcMaried ? global::A.MU.R(395) : global::A.MU.R(392); 

                // The TP13 date comes from DF.Line13, again only for an eight-character string.
                if (!DF.IsLine13Null())
                {
                    if(DF.Line13.Length == 8)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP13 = ToQCDate(DF.Line13);
                    }
                }

                // The home phone is sent only when it is exactly ten characters; no reformatting
                // is done here.
                if (!userInfo.IsPhoneHomeNull())
                {
                    if (userInfo.PhoneHome.Length == 10)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP498 = userInfo.PhoneHome;
                    }
                }
                
                // The date of death follows the same eight-character rule and is left unset
                // otherwise.
                if (!userInfo.IsDateOfDeathNull())
                {
                    if (userInfo.DateOfDeath.Length == 8)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP20 = ToQCDate(userInfo.DateOfDeath);
                    }
                }
               
                // The TP4992 extension is considered only when the work phone itself passes the
                // ten-character test.
                if (!userInfo.IsPhoneWorkNull())
                {
                    var WorkPhone = userInfo.PhoneWork; 
                    if (WorkPhone.Length == 10)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP499 = WorkPhone;
                        if (!userInfo.IsPhExtNull())
                        {
                            var phExt = userInfo.PhExt;
                            if (phExt.Length != 0)
                            {
                                uint ext = 0;
                                // The extension must parse as an unsigned 32-bit number. For
                                // example, "123" becomes 123 and sets TP4992Specified, while "12a"
                                // or "-5" fail TryParse and the extension is left out.
                                if (System.UInt32.TryParse(phExt, out ext))
                                {
                                    decl.Formulaire_TP1D.TP1D_Particulier.TP4992 = ext;
                                    decl.Formulaire_TP1D.TP1D_Particulier.TP4992Specified = true; 
                                }
                            }
                        }
                    }
                }

                // Support-field state is reset before the federal netfile table is fetched and
                // registered. fedTable is reused by every WriteMappedFields call, so these three
                // calls must stay ahead of the first one.
                ResetSupportFieldSet();
                fedTable = GetFedNetFileTable(); 
                SetSupportFieldForTable(fedTable);

                // Informations_financieres is created fresh here. The fields set on it before the
                // serialization below are carried into doc, and the object is later replaced by
                // deserializing doc.
                decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres();
                
                // One of TP4811 or TP4812 is flagged only when DF.Line479 exceeds 2.00. For
                // example, 2.00 sends neither. 2.01 with L4811 equal to 1 sends TP4811 plus
                // TP4813. 2.01 with any other L4811 sends TP4812.
                if (DF.Line479 > 2.00)
                {
                    if (DF.L4811 == 1)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4811 = MRQXML.indicateur.Item1;
                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4811Specified = true; 
                        // TP4813 is DF.L4813 run through Convert.ToString, with no format string.
                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4813 = Convert.ToString(DF.L4813);
                    }
                    else
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4812 = MRQXML.indicateur.Item1;
                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4812Specified = true; 
                    }
                }

                // TP18 is read only after a valid eight-character TP1801 date, so without that
                // date the value is never sent.
                if (!DF.IsLine18_1Null())
                {
                    if (DF.Line18_1.Length == 8)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP1801 = ToQCDate(DF.Line18_1);
                        if (!DF.IsLine18Null())
                        {
                            // TP18 needs Line18 to be exactly one character, not the excluded
                            // fixed value, and parseable as an integer. A single character that
                            // parses is a digit, so Convert.ToByte stays in range. For example,
                            // "3" gives TP18 = 3.
                            if (DF.Line18.Length == 1)
                            { 
                                if(!DF.Line18.Equals(global::A.MU.R(102)))
                                {
                                    int numb = 0;
                                    if (Int32.TryParse(DF.Line18, out numb))
                                    {
                                        byte val = Convert.ToByte(numb);
                                        decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP18 = val;
                                    }

                                }
                            }
                        }
                        
                    }
                }

                // TP1802 is set only for an eight-character Line18_2.
                if (!DF.IsLine18_2Null())
                {
                    if (DF.Line18_2.Length == 8)
                    {
                        decl.Formulaire_TP1D.TP1D_Particulier.TP1802 = ToQCDate(DF.Line18_2);
                    }
                }

                // The financial-information object becomes an XmlDocument so that schedule
                // mappings can write into it by node. Every change meant for it must reach doc
                // before the deserialization that follows XQR; a field set directly on the old
                // object after this point would be lost.
                var xmlIflDoc = SerializeObject(decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres); 
                XmlDocument doc = TaxFormProcessor.XmlDoc(xmlIflDoc);

                // Line19 is added to doc directly, only when Nzero reports it non-zero, and
                // formatted with the amount format string shared by the annex H amounts.
                if (!DF.IsLine19Null())
                {
                    if (Nzero(DF.Line19))
                    {
                        AddNode(doc, global::A.MU.R(20873), String.Format(global::A.MU.R(6146), DF.Line19));
                    }
                }
                
                // When NoIncome holds, one fixed node with a fixed value is added to doc.
                if (NoIncome)
                {
                    AddNode(doc, global::A.MU.R(20882), global::A.MU.R(392));
                }

                // These adjustments change values that are read by the SQR passes below, so they
                // must run before WriteMappedFields(netfileDs.Imponet).
                if (NzeroDol(userNetIncome.Line221) || NzeroDol(userNetIncome.Line232))
                {
                    // When either Line221 or Line232 holds a dollar amount, each of the two flags
                    // read through GetValue on this form is cleared if it equals 1.
                    if (GetValue(global::A.MU.R(6163), global::A.MU.R(1878)) == 1)
                    {
                        SetValue(global::A.MU.R(6163), global::A.MU.R(1878), 0);
                    }

                    if (GetValue(global::A.MU.R(6163), global::A.MU.R(7274)) == 1)
                    {
                        SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 0);
                    }
                }

                // The second flag is also cleared when Line224 alone holds a dollar amount.
                if (GetValue(global::A.MU.R(6163), global::A.MU.R(7274)) == 1)
                {
                    if (NzeroDol(userNetIncome.Line224))
                    {
                        SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 0);
                    }
                }

                // The values are cast to int before they are summed, which drops cents. For
                // example, 0.40 + 0.40 - 0 evaluates as 0 + 0 - 0 = 0, which is not greater than
                // zero. By contrast, 1.20 + 0 - 0 gives 1 and clears the flag, if the earlier
                // checks left it set.
                if (GetValue(global::A.MU.R(6163), global::A.MU.R(7274)) == 1)
                {
                    if ((int)userNetIncome.Line224 + (int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0.00)
                    {
                        SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 0);
                    }
                }

                // The first flag is cleared only when three conditions hold: the field read
                // through the third key is zero in dollars, the flag equals 1, and Line232 minus
                // Line232_5 is positive in whole dollars. For example, 500.90 - 500.10 truncates
                // to 500 - 500 = 0, so the flag is kept.
                if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(6888))) && GetValue(global::A.MU.R(6163), global::A.MU.R(1878)) == 1 && (int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0.00)
                {
                    SetValue(global::A.MU.R(6163), global::A.MU.R(1878), 0);
                }

                // This is the first mapping pass. Each WriteMappedFields call below receives the
                // same fedTable and the same doc, and each schedule's call is gated separately.
                WriteMappedFields(netfileDs.Imponet, fedTable, doc);
                // LM3M is mapped only when the named checkbox is ticked; no exclusion is
                // registered when it is not.
                if (IsChecked(global::A.MU.R(20893), global::A.MU.R(4035)))
                {
                    WriteMappedFields(netfileDs.LM3M, fedTable, doc);
                }

                // Annex A maps its table, then builds the transferred-tuition array from TP_A_D
                // rows. When annex A is not required, four tables are excluded unless
                // skipExclusions is set.
                if (RequireSA)
                {
                    WriteMappedFields(netfileDs.AnnexeA, fedTable, doc);
                    int tCount = 0;
                    // The first pass counts rows with a non-null, non-empty first name and last
                    // name and a non-zero Line65. For example, three rows where one has an empty
                    // last name give tCount 2, so the array gets two slots.
                    foreach (TaxQCDataRep.TP_A_DRow row in KF.TP_A_D.Rows)
                    {
                        if (!row.IsFnameNull())
                        {
                            if (!string.IsNullOrEmpty(row.Fname))
                                if (!row.IsLnameNull())
                                    if (!string.IsNullOrEmpty(row.Lname))
                                        if (Nzero(row.Line65))
                                            tCount++;
                        }
                    }

                    // The array is sized exactly, so a zero count produces an empty array rather
                    // than null.
                    decl.Formulaire_TP1D.TP1D_Frais_scolarite_transferes = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes[tCount];
                    int fillIndex = 0;
                    // The second pass applies the same tests in the same order, placing each
                    // matching row at the next index from 0 upward.
                    foreach (TaxQCDataRep.TP_A_DRow row in KF.TP_A_D.Rows)
                    {
                        if (!row.IsFnameNull())
                        {
                            if (!string.IsNullOrEmpty(row.Fname))
                            {
                                if (!row.IsLnameNull())
                                {
                                    if (!string.IsNullOrEmpty(row.Lname))
                                    {
                                        // The fillIndex < tCount guard stops the fill loop from
                                        // writing past the array even if row data changed between
                                        // the two passes.
                                        if (Nzero(row.Line65) && fillIndex < tCount)
                                        {
                                            // In each record, A60 holds the last name and A61 the
                                            // first name, both passed through MakeQCValidName
                                            // without length arguments.
                                            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes();
                                            tmp.A60 = MakeQCValidName(row.Lname);
                                            tmp.A61 = MakeQCValidName(row.Fname);

                                            // The child's SIN, A62, is sent only when it is
                                            // non-null and non-zero, as Convert.ToString of the
                                            // stored number.
                                            if (!row.IsCsinNull())
                                            {
                                                if (row.Csin != 0)
                                                {
                                                    tmp.A62 = Convert.ToString(row.Csin);
                                                }
                                            }
                                                
                                            
                                            // The birth date follows the eight-character rule and
                                            // is omitted otherwise.
                                            if (!row.IsDobNull())
                                            {
                                                if (row.Dob.Length == 8)
                                                {
                                                    tmp.A63 = ToQCDate(row.Dob);
                                                }
                                            }
                                                
                                            
                                            // The relationship, A64, is passed through UQR when it
                                            // is non-empty.
                                            if (!row.IsRelNull())
                                            {
                                                if (row.Rel.Length != 0)
                                                {
                                                    tmp.A64 = UQR(row.Rel);
                                                }
                                            }
                                                

                                            // Line65 is attached through AddNode, which returns an
                                            // object. The as cast yields null if that object is
                                            // not of the record type, and the null would then be
                                            // stored in the array.
                                            tmp = AddNode(tmp, global::A.MU.R(20906), row.Line65) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes;
                                            // fillIndex++ is a post-increment, so the first
                                            // matching row lands at index 0 and the last at tCount
                                            // - 1.
                                            decl.Formulaire_TP1D.TP1D_Frais_scolarite_transferes[fillIndex++] = tmp;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // With skipExclusions true, none of these four tables is excluded.
                    if (!skipExclusions)
                    {
                        engMgr.ExcludeTable(global::A.MU.R(20913));
                        engMgr.ExcludeTable(global::A.MU.R(20926));
                        engMgr.ExcludeTable(global::A.MU.R(20939));
                        engMgr.ExcludeTable(global::A.MU.R(20952));
                    }
                }

                // Annexes B, C, D, F, G, L, M, N, Q, R and T follow the same pattern: map the
                // table when the annex is required, otherwise exclude its table unless
                // skipExclusions is set.
                if (RequireSB)
                {
                    WriteMappedFields(netfileDs.AnnexeB, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(20965));
                }

                if (RequireSC)
                {
                    WriteMappedFields(netfileDs.AnnexeC, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(15631));
                }

                // The T691_1 fields are cleared before annex E is mapped, and the annex E table is
                // passed through GetAnnexeETable rather than used directly.
                if (RequireSE)
                {
                    ClearT691_1_Fields();
                    WriteMappedFields(GetAnnexeETable(netfileDs.AnnexeE), fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(20974));
                }

                if (RequireSD)
                {
                    WriteMappedFields(netfileDs.AnnexeD, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(20983));
                }

                if (RequireSF)
                {
                    WriteMappedFields(netfileDs.AnnexeF, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(20994));
                }


                if (RequireSG)                {
                    WriteMappedFields(netfileDs.AnnexeG, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21003));
                }

                // Annex H maps its table, then builds parts B, C and D by hand for at most two
                // people, taken from the _1 and _2 fields of XG.
                if (RequireSH)
                {
                    WriteMappedFields(netfileDs.AnnexeH, fedTable, doc);

                    // In part B, a person counts when both the L10 and L12 strings for that slot
                    // are non-null and non-empty; two qualifying people give pCont 2.
                    int pCont = 0;
                    if (!XG.IsL10_1Null())
                        if (XG.L10_1.Length > 0)
                            if (!XG.IsL12_1Null())
                                if (XG.L12_1.Length > 0)
                                    pCont++;

                    if (!XG.IsL10_2Null())
                        if (XG.L10_2.Length > 0)
                            if (!XG.IsL12_2Null())
                                if (XG.L12_2.Length > 0)
                                    pCont++;

                    // The part B array is created only when at least one person counts, so with no
                    // one it stays unset.
                    if (pCont > 0)
                    {
                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[pCont];

                        if (!XG.IsL10_1Null())
                        {
                            if (XG.L10_1.Length > 0)
                            {
                                if (!XG.IsL12_1Null())
                                {
                                    if (XG.L12_1.Length > 0)
                                    {
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1();
                                        // H2080 comes from L8_1 when that value is longer than two
                                        // characters and equals neither of the two fixed strings.
                                        // Otherwise H20810 is flagged when L208_1_1 starts with
                                        // the compared prefix. At most one of the two is set.
                                        if (!XG.IsL8_1Null() && XG.L8_1.Length > 2 && !XG.L8_1.Equals(global::A.MU.R(21012)) && !XG.L8_1.Equals(global::A.MU.R(21023)))
                                        {
                                            tmp.H2080 = XG.L8_1;
                                        }
                                        else if (!XG.IsL208_1_1Null())
                                        {
                                            if (XG.L208_1_1.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H20810 = MRQXML.indicateur.Item1;
                                                tmp.H20810Specified = true;
                                            }
                                        }


                                        // A person is counted when a name field is non-empty, but
                                        // H2100 and H2120 are written only for values longer than
                                        // two characters. A one- or two-character value therefore
                                        // counts the person yet sends no name.
                                        if (!XG.IsL10_1Null())
                                            if (XG.L10_1.Length > 2)
                                                tmp.H2100 = XG.L10_1;

                                        if (!XG.IsL12_1Null())
                                            if (XG.L12_1.Length > 2)
                                                tmp.H2120 = XG.L12_1;

                                        // H2140 is written only when L14_1 is positive.
                                        if (!XG.IsL14_1Null())
                                            if (XG.L14_1 > 0)
                                                tmp.H2140 = Convert.ToString(XG.L14_1);

                                        if (!XG.IsL18_1Null())
                                            if (XG.L18_1.Length == 8)
                                                tmp.H2180 = ToQCDate(XG.L18_1);

                                        if(XG.L24_1 > 0)
                                        {
                                            tmp.H2240 = (ushort)XG.L24N_1;
                                            tmp.H2240Specified = true;
                                        }

                                        if (XG.L26_1 > 0)
                                        {
                                            tmp.H2260 = (ushort)XG.L26N_1;
                                            tmp.H2260Specified = true;
                                        }

                                        if (XG.L28_1 > 0)
                                        {
                                            tmp.H2280 = (ushort)XG.L28N_1;
                                            tmp.H2280Specified = true;
                                        }
                                        // The H2400 flag is set only when L40_1 starts with the
                                        // compared prefix.
                                        if (!XG.IsL40_1Null())
                                        {
                                            if (XG.L40_1.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H2400 = MRQXML.indicateur.Item1;
                                                tmp.H2400Specified = true;
                                            }
                                        }
                                            

                                        // Each non-zero amount is formatted with the shared amount
                                        // format string and marked Specified; a zero amount leaves
                                        // its element out.
                                        if(Nzero(XG.Line42_1))
                                        {
                                            tmp.H2520 = String.Format(global::A.MU.R(6146), XG.Line42_1);
                                            tmp.H2520Specified = true;
                                        }

                                        if(Nzero(XG.Line47_1))
                                        {
                                            tmp.H2570 = String.Format(global::A.MU.R(6146), XG.Line47_1);
                                            tmp.H2570Specified = true;
                                        }

                                        if(Nzero(XG.Line49_1))
                                        {
                                            tmp.H2590 = String.Format(global::A.MU.R(6146), XG.Line49_1);
                                            tmp.H2590Specified = true;
                                        }
                                        if (Nzero(XG.Line50_1))
                                        {
                                            tmp.H2600 = String.Format(global::A.MU.R(6146), XG.Line50_1);
                                            tmp.H2600Specified = true;
                                        }
                                        if (Nzero(XG.Line52_1))
                                        {
                                            tmp.H2620 = String.Format(global::A.MU.R(6146), XG.Line52_1);
                                            tmp.H2620Specified = true;
                                        }
                                        if (Nzero(XG.Line53_1))
                                        {
                                            tmp.H2630 = String.Format(global::A.MU.R(6146), XG.Line53_1);
                                            tmp.H2630Specified = true;
                                        }
                                        if (Nzero(XG.Line54_1))
                                        {
                                            tmp.H2640 = String.Format(global::A.MU.R(6146), XG.Line54_1);
                                            tmp.H2640Specified = true;
                                        }


                                        // The first person always goes to index 0 of the part B
                                        // array.
                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[0] = tmp;
                                    }
                                }
                            }
                            
                        }

                        // The second person mirrors the first, using the _2 fields with identical
                        // rules.
                        if (!XG.IsL10_2Null())
                        {
                            if (XG.L10_2.Length > 0)
                            {
                                if (!XG.IsL12_2Null())
                                {
                                    if (XG.L12_2.Length > 0)
                                    {
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1();
                                        if (!XG.IsL8_2Null() && XG.L8_2.Length > 2 && !XG.L8_2.Equals(global::A.MU.R(21012)) && !XG.L8_2.Equals(global::A.MU.R(21023)))
                                        {
                                            tmp.H2080 = XG.L8_2;
                                        }
                                        else if (!XG.IsL208_1_2Null())
                                        {
                                            if (XG.L208_1_2.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H20810 = MRQXML.indicateur.Item1;
                                                tmp.H20810Specified = true;
                                            }
                                        }

                                        if (!XG.IsL10_2Null())
                                            if (XG.L10_2.Length > 2)
                                                tmp.H2100 = XG.L10_2;

                                        if (!XG.IsL12_2Null())
                                            if (XG.L12_2.Length > 2)
                                                tmp.H2120 = XG.L12_2;

                                        if (!XG.IsL14_2Null())
                                            if (XG.L14_2 > 0)
                                                tmp.H2140 = Convert.ToString(XG.L14_2);

                                        if (!XG.IsL18_2Null())
                                            if (XG.L18_2.Length == 8)
                                                tmp.H2180 = ToQCDate(XG.L18_2);

                                        if (XG.L24_2 > 0)
                                        {
                                            tmp.H2240 = (ushort)XG.L24N_2;
                                            tmp.H2240Specified = true;
                                        }

                                        if (XG.L26_2 > 0)
                                        {
                                            tmp.H2260 = (ushort)XG.L26N_2;
                                            tmp.H2260Specified = true;
                                        }

                                        if (XG.L28_2 > 0)
                                        {
                                            tmp.H2280 = (ushort)XG.L28N_2;
                                            tmp.H2280Specified = true;
                                        }

                                        if (!XG.IsL40_2Null())
                                        {
                                            if (XG.L40_2.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H2400 = MRQXML.indicateur.Item1;
                                                tmp.H2400Specified = true;
                                            }
                                        }


                                        if (Nzero(XG.Line42_2))
                                        {
                                            tmp.H2520 = String.Format(global::A.MU.R(6146), XG.Line42_2);
                                            tmp.H2520Specified = true;
                                        }

                                        if (Nzero(XG.Line47_2))
                                        {
                                            tmp.H2570 = String.Format(global::A.MU.R(6146), XG.Line47_2);
                                            tmp.H2570Specified = true;
                                        }

                                        if (Nzero(XG.Line49_2))
                                        {
                                            tmp.H2590 = String.Format(global::A.MU.R(6146), XG.Line49_2);
                                            tmp.H2590Specified = true;
                                        }
                                        if (Nzero(XG.Line50_2))
                                        {
                                            tmp.H2600 = String.Format(global::A.MU.R(6146), XG.Line50_2);
                                            tmp.H2600Specified = true;
                                        }
                                        if (Nzero(XG.Line52_2))
                                        {
                                            tmp.H2620 = String.Format(global::A.MU.R(6146), XG.Line52_2);
                                            tmp.H2620Specified = true;
                                        }
                                        if (Nzero(XG.Line53_2))
                                        {
                                            tmp.H2630 = String.Format(global::A.MU.R(6146), XG.Line53_2);
                                            tmp.H2630Specified = true;
                                        }
                                        if (Nzero(XG.Line54_2))
                                        {
                                            tmp.H2640 = String.Format(global::A.MU.R(6146), XG.Line54_2);
                                            tmp.H2640Specified = true;
                                        }



                                        // Storing at pCont - 1 places the second person at index 1
                                        // when both people counted, and at index 0 when only the
                                        // second did. For example, an empty L10_1 with filled
                                        // L10_2 and L12_2 gives pCont 1 and index 0.
                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[pCont - 1] = tmp;
                                    }
                                }
                            }
                        }
                    }

                    // Part C counts people by their L100 and L102 strings, using the same two-slot
                    // rule as part B.
                    pCont = 0;
                    if (!XG.IsL100_1Null())
                        if (XG.L100_1.Length > 0)
                            if (!XG.IsL102_1Null())
                                if (XG.L102_1.Length > 0)
                                    pCont++;

                    if (!XG.IsL100_2Null())
                        if (XG.L100_2.Length > 0)
                            if (!XG.IsL102_2Null())
                                if (XG.L102_2.Length > 0)
                                    pCont++;



                    // Unlike the part B array, the part C array is created even when pCont is 0,
                    // which gives an empty array.
                    decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[pCont];

                    if (pCont > 0)
                    {
                        if (!XG.IsL100_1Null())
                        {
                            if (XG.L100_1.Length > 0)
                            {
                                if (!XG.IsL102_1Null())
                                {
                                    if (XG.L102_1.Length > 0)
                                    {
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1();
                                        // H3080 comes from L98_1, or else the H30810 flag comes
                                        // from L308_1_1, under the same rules as H2080 and H20810
                                        // in part B.
                                        if (!XG.IsL98_1Null() && XG.L98_1.Length > 2 && !XG.L98_1.Equals(global::A.MU.R(21012)) && !XG.L98_1.Equals(global::A.MU.R(21023)))
                                        {
                                            tmp.H3080 = XG.L98_1;
                                        }
                                        else if (!XG.IsL308_1_1Null())
                                        {
                                            if (XG.L308_1_1.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H30810 = MRQXML.indicateur.Item1;
                                                tmp.H30810Specified = true;
                                            }
                                        }

                                        if (!XG.IsL100_1Null())
                                            if (XG.L100_1.Length > 2)
                                                tmp.H3100 = XG.L100_1;

                                        if (!XG.IsL102_1Null())
                                            if (XG.L102_1.Length > 2)
                                                tmp.H3120 = XG.L102_1;

                                        if (!XG.IsL104_1Null())
                                            if (XG.L104_1 > 0)
                                                tmp.H3140 = Convert.ToString(XG.L104_1);

                                        if (!XG.IsL108_1Null())
                                            if (XG.L108_1.Length == 8)
                                                tmp.H3180 = ToQCDate(XG.L108_1);

                                        // The tests use L114_1, L116_1 and L118_1, while the
                                        // values sent come from their N counterparts cast to
                                        // ushort.
                                        if (XG.L114_1 > 0)
                                        {
                                            tmp.H3240 = (ushort)XG.L114N_1;
                                            tmp.H3240Specified = true;
                                        }

                                        if (XG.L116_1 > 0)
                                        {
                                            tmp.H3260 = (ushort)XG.L116N_1;
                                            tmp.H3260Specified = true;
                                        }

                                        if (XG.L118_1 > 0)
                                        {
                                            tmp.H3280 = (ushort)XG.L118N_1;
                                            tmp.H3280Specified = true;
                                        }

                                        if (!XG.IsL130_1Null())
                                        {
                                            if (XG.L130_1.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H3400 = MRQXML.indicateur.Item1;
                                                tmp.H3400Specified = true;
                                            }
                                        }
                                        // Part C amounts are sent only when non-zero, each
                                        // formatted the same way and marked with its Specified
                                        // flag.
                                        if (Nzero(XG.Line131_1))
                                        {
                                            tmp.H3510 = String.Format(global::A.MU.R(6146), XG.Line131_1);
                                            tmp.H3510Specified = true;
                                        }
                                        if (Nzero(XG.Line132_1))
                                        {
                                            tmp.H3520 = String.Format(global::A.MU.R(6146), XG.Line132_1);
                                            tmp.H3520Specified = true;
                                        }
                                        if (Nzero(XG.Line137_1))
                                        {
                                            tmp.H3570 = String.Format(global::A.MU.R(6146), XG.Line137_1);
                                            tmp.H3570Specified = true;
                                        }
                                        if (Nzero(XG.Line139_1))
                                        {
                                            tmp.H3590 = String.Format(global::A.MU.R(6146), XG.Line139_1);
                                            tmp.H3590Specified = true;
                                        }
                                        if (Nzero(XG.Line140_1))
                                        {
                                            tmp.H3600 = String.Format(global::A.MU.R(6146), XG.Line140_1);
                                            tmp.H3600Specified = true;
                                        }
                                        if (Nzero(XG.Line142_1))
                                        {
                                            tmp.H3620 = String.Format(global::A.MU.R(6146), XG.Line142_1);
                                            tmp.H3620Specified = true;
                                        }
                                        if (Nzero(XG.Line143_1))
                                        {
                                            tmp.H3630 = String.Format(global::A.MU.R(6146), XG.Line143_1);
                                            tmp.H3630Specified = true;
                                        }
                                        if (Nzero(XG.Line144_1))
                                        {
                                            tmp.H3640 = String.Format(global::A.MU.R(6146), XG.Line144_1);
                                            tmp.H3640Specified = true;
                                        }


                                        // The first person goes to index 0; the second goes to
                                        // pCont - 1, as in part B.
                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[0] = tmp;
                                    }
                                }
                            }
                        }

                        if (!XG.IsL100_2Null())
                        {
                            if (XG.L100_2.Length > 0)
                            {
                                if (!XG.IsL102_2Null())
                                {
                                    if (XG.L102_2.Length > 0)
                                    {
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1();
                                        if (!XG.IsL98_2Null() && XG.L98_2.Length > 2 && !XG.L98_2.Equals(global::A.MU.R(21012)) && !XG.L98_2.Equals(global::A.MU.R(21023)))
                                        {
                                            tmp.H3080 = XG.L98_2;
                                        }
                                        else if (!XG.IsL308_1_2Null())
                                        {
                                            if (XG.L308_1_2.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H30810 = MRQXML.indicateur.Item1;
                                                tmp.H30810Specified = true;
                                            }
                                        }

                                        if (!XG.IsL100_2Null())
                                            if (XG.L100_2.Length > 2)
                                                tmp.H3100 = XG.L100_2;

                                        if (!XG.IsL102_2Null())
                                            if (XG.L102_2.Length > 2)
                                                tmp.H3120 = XG.L102_2;

                                        if (!XG.IsL104_2Null())
                                            if (XG.L104_2 > 0)
                                                tmp.H3140 = Convert.ToString(XG.L104_2);

                                        if (!XG.IsL108_2Null())
                                            if (XG.L108_2.Length == 8)
                                                tmp.H3180 = ToQCDate(XG.L108_2);

                                        if (XG.L114_2 > 0)
                                        {
                                            tmp.H3240 = (ushort)XG.L114N_2;
                                            tmp.H3240Specified = true;
                                        }

                                        if (XG.L116_2 > 0)
                                        {
                                            tmp.H3260 = (ushort)XG.L116N_2;
                                            tmp.H3260Specified = true;
                                        }

                                        if (XG.L118_2 > 0)
                                        {
                                            tmp.H3280 = (ushort)XG.L118N_2;
                                            tmp.H3280Specified = true;
                                        }

                                        if (!XG.IsL130_2Null())
                                            if (XG.L130_2.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H3400 = MRQXML.indicateur.Item1;
                                                tmp.H3400Specified = true;
                                            }

                                        if (Nzero(XG.Line131_2))
                                        {
                                            tmp.H3510 = String.Format(global::A.MU.R(6146), XG.Line131_2);
                                            tmp.H3510Specified = true;
                                        }

                                        if (Nzero(XG.Line132_2))
                                        {
                                            tmp.H3520 = String.Format(global::A.MU.R(6146), XG.Line132_2);
                                            tmp.H3520Specified = true;
                                        }

                                        if (Nzero(XG.Line137_2))
                                        {
                                            tmp.H3570 = String.Format(global::A.MU.R(6146), XG.Line137_2);
                                            tmp.H3570Specified = true;
                                        }

                                        if (Nzero(XG.Line139_2))
                                        {
                                            tmp.H3590 = String.Format(global::A.MU.R(6146), XG.Line139_2);
                                            tmp.H3590Specified = true;
                                        }

                                        if (Nzero(XG.Line140_2))
                                        {
                                            tmp.H3600 = String.Format(global::A.MU.R(6146), XG.Line140_2);
                                            tmp.H3600Specified = true;
                                        }

                                        if (Nzero(XG.Line142_2))
                                        {
                                            tmp.H3620 = String.Format(global::A.MU.R(6146), XG.Line142_2);
                                            tmp.H3620Specified = true;
                                        }

                                        if (Nzero(XG.Line143_2))
                                        {
                                            tmp.H3630 = String.Format(global::A.MU.R(6146), XG.Line143_2);
                                            tmp.H3630Specified = true;
                                        }

                                        if (Nzero(XG.Line144_2))
                                        {
                                            tmp.H3640 = String.Format(global::A.MU.R(6146), XG.Line144_2);
                                            tmp.H3640Specified = true;
                                        }


                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[pCont - 1] = tmp;
                                    }
                                }
                            }
                        }
                    }

                    // Part D counts people by their L410 and L412 strings and, like part C, always
                    // allocates the array, which may be empty.
                    pCont = 0;
                    if (!XG.IsL410_1Null())
                        if (XG.L410_1.Length > 0)
                            if (!XG.IsL412_1Null())
                                if (XG.L412_1.Length > 0)
                                    pCont++;

                    if (!XG.IsL410_2Null())
                        if (XG.L410_2.Length > 0)
                            if (!XG.IsL412_2Null())
                                if (XG.L412_2.Length > 0)
                                    pCont++;


                    decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[pCont];

                    if (pCont > 0)
                    {
                        if (!XG.IsL410_1Null())
                        {
                            if (XG.L410_1.Length > 0)
                            {
                                if (!XG.IsL412_1Null())
                                {
                                    if (XG.L412_1.Length > 0)
                                    {
                                        // A part D record starts directly with the name fields,
                                        // which are again written only when longer than two
                                        // characters.
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1();

                                        if (!XG.IsL410_1Null())
                                            if (XG.L410_1.Length > 2)
                                                tmp.H4100 = XG.L410_1;

                                        if (!XG.IsL412_1Null())
                                            if (XG.L412_1.Length > 2)
                                                tmp.H4120 = XG.L412_1;

                                        if (!XG.IsL414_1Null())
                                            if (XG.L414_1 > 0)
                                                tmp.H4140 = Convert.ToString(XG.L414_1);

                                        if (!XG.IsL418_1Null())
                                            if (XG.L418_1.Length == 8)
                                                tmp.H4180 = ToQCDate(XG.L418_1);

                                        // The tests and the N values pair up the same way as in
                                        // parts B and C.
                                        if (XG.L424_1 > 0)
                                        {
                                            tmp.H4240 = (ushort)XG.L424N_1;
                                            tmp.H4240Specified = true;
                                        }

                                        if (XG.L426_1 > 0)
                                        {
                                            tmp.H4260 = (ushort)XG.L426N_1;
                                            tmp.H4260Specified = true;
                                        }

                                        if (XG.L428_1 > 0)
                                        {
                                            tmp.H4280 = (ushort)XG.L428N_1;
                                            tmp.H4280Specified = true;
                                        }

                                        if (!XG.IsL440_1Null())
                                        {
                                            if (XG.L440_1.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H4400 = MRQXML.indicateur.Item1;
                                                tmp.H4400Specified = true;
                                            }
                                        }

                                        if (Nzero(XG.Line451_1))
                                        {
                                            tmp.H4510 = String.Format(global::A.MU.R(6146), XG.Line451_1);
                                            tmp.H4510Specified = true;
                                        }

                                        if (Nzero(XG.Line452_1))
                                        {
                                            tmp.H4520 = String.Format(global::A.MU.R(6146), XG.Line452_1);
                                            tmp.H4520Specified = true;
                                        }

                                        if (Nzero(XG.Line453_1))
                                        {
                                            tmp.H4530 = String.Format(global::A.MU.R(6146), XG.Line453_1);
                                            tmp.H4530Specified = true;
                                        }


                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[0] = tmp;
                                    }
                                }
                            }
                        }

                        // The second part D person is built with the _2 fields and placed at pCont
                        // - 1.
                        if (!XG.IsL410_2Null())
                            if (XG.L410_2.Length > 0)
                                if (!XG.IsL412_2Null())
                                    if (XG.L412_2.Length > 0)
                                    {
                                        MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1 tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1();
                                        if(!XG.IsL410_2Null())
                                            if (XG.L410_2.Length > 2)
                                                tmp.H4100 = XG.L410_2;

                                        if (!XG.IsL412_2Null())
                                            if (XG.L412_2.Length > 2)
                                                tmp.H4120 = XG.L412_2;

                                        if (!XG.IsL414_2Null())
                                            if (XG.L414_2 > 0)
                                                tmp.H4140 = Convert.ToString(XG.L414_2);

                                        if (!XG.IsL418_2Null())
                                            if (XG.L418_2.Length == 8)
                                                tmp.H4180 = ToQCDate(XG.L418_2);

                                        if (XG.L424_2 > 0)
                                        {
                                            tmp.H4240 = (ushort)XG.L424N_2;
                                            tmp.H4240Specified = true;
                                        }

                                        if (XG.L426_2 > 0)
                                        {
                                            tmp.H4260 = (ushort)XG.L426N_2;
                                            tmp.H4260Specified = true;
                                        }

                                        if (XG.L428_2 > 0)
                                        {
                                            tmp.H4280 = (ushort)XG.L428N_2;
                                            tmp.H4280Specified = true;
                                        }

                                        if (!XG.IsL440_2Null())
                                        {
                                            if (XG.L440_2.StartsWith(global::A.MU.R(899)))
                                            {
                                                tmp.H4400 = MRQXML.indicateur.Item1;
                                                tmp.H4400Specified = true;
                                            }
                                        }

                                        if (Nzero(XG.Line451_2))
                                        {
                                            tmp.H4510 = String.Format(global::A.MU.R(6146), XG.Line451_2);
                                            tmp.H4510Specified = true;
                                        }

                                        if (Nzero(XG.Line452_2))
                                        {
                                            tmp.H4520 = String.Format(global::A.MU.R(6146), XG.Line452_2);
                                            tmp.H4520Specified = true;
                                        }

                                        if (Nzero(XG.Line453_2))
                                        {
                                            tmp.H4530 = String.Format(global::A.MU.R(6146), XG.Line453_2);
                                            tmp.H4530Specified = true;
                                        }


                                        // With both people present, pCont is 2 and this record
                                        // lands at index 1.
                                        decl.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[pCont - 1] = tmp;
                                    }

                    }
                }
                else if (!skipExclusions)
                {
                    // When annex H is not required, one table is excluded unless skipExclusions is
                    // set.
                    engMgr.ExcludeTable(global::A.MU.R(21034));
                }

                // After annex K is mapped, UpdateTP_KTCBlank runs on doc. When annex K is not
                // required, its table is excluded even with skipExclusions true, and the finally
                // block then leaves that entry in place.
                if (RequireSK)
                {
                    WriteMappedFields(netfileDs.AnnexeK, fedTable, doc);
                    UpdateTP_KTCBlank(doc);
                }
                else
                {
                    engMgr.ExcludeTable(global::A.MU.R(21043));
                }

                if (RequireSL)
                {
                    WriteMappedFields(netfileDs.AnnexeL, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(15118));
                }

                if (RequireSM)
                {
                    WriteMappedFields(netfileDs.AnnexeM, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21052));
                }

                if (RequireSN)
                {
                    WriteMappedFields(netfileDs.AnnexeN, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21061));
                }

                // Annex J also maps TPZ1029MD5 when RequireTPZ1029MD5 holds for any of the indexes
                // 0, 1 or 2.
                if (RequireSJ)
                {
                    WriteMappedFields(netfileDs.AnnexeJ, fedTable, doc);
                    if (RequireTPZ1029MD5(0) || RequireTPZ1029MD5(1) || RequireTPZ1029MD5(2))
                    {
                        WriteMappedFields(netfileDs.TPZ1029MD5, fedTable, doc);
                    }
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21070));
                }

                // DER runs before annex P is mapped.
                if (RequireSP_XML)
                {
                    DER();                    
                    WriteMappedFields(netfileDs.AnnexeP, fedTable, doc);
                }
                else
                {
                    // When annex P is not required, both tables are excluded regardless of
                    // skipExclusions. The second one is excluded again in the spouse block, this
                    // time under the skipExclusions check.
                    engMgr.ExcludeTable(global::A.MU.R(21079));
                    engMgr.ExcludeTable(global::A.MU.R(17677));
                }


                if (RequireSQ)
                {
                    WriteMappedFields(netfileDs.AnnexeQ, fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21088));
                }

                if (RequireSR)
                {
                    // The annex R table goes through FilterAnnexeR before mapping.
                    WriteMappedFields(FilterAnnexeR(netfileDs.AnnexeR), fedTable, doc);
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21097));
                }

                // Annex S also turns up to four Line20 amounts from the first TP_S row into
                // transfer records, so that table must hold a row whenever RequireSS is true.
                if (RequireSS)
                {
                    WriteMappedFields(netfileDs.AnnexeS, fedTable, doc);
                    TaxQCDataRep.TP_SRow row = KF.TP_S.Rows[0] as TaxQCDataRep.TP_SRow;

                    // tUN counts the non-zero values among Line20_1 to Line20_4. For example, if
                    // only 20_2 and 20_4 are non-zero, tUN is 2 and their records are stored at
                    // indexes 0 and 1.
                    int tUN = 0;
                    if (Nzero(row.Line20_1)) 
                        tUN++;
                    if (Nzero(row.Line20_2)) 
                        tUN++;
                    if (Nzero(row.Line20_3)) 
                        tUN++;
                    if (Nzero(row.Line20_4)) 
                        tUN++;

                    // With tUN 0 the array is not created, so the element is left out entirely.
                    if (tUN != 0)
                    {
                        // The array length equals tUN, and fillIndex advances only under the same
                        // Nzero checks, so each slot is filled exactly once.
                        decl.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post[tUN];
                        int fillIndex = 0;

                        if (Nzero(row.Line20_1))
                        {
                            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();

                            // A null last or first name is sent as an empty string rather than
                            // omitted. S19 is set only when the relationship is non-null.
                            tmp.S17 = !row.IsLname1Null() ? MakeQCValidName(row.Lname1) : "";

                            tmp.S18 = !row.IsFname1Null() ? MakeQCValidName(row.Fname1) : "";

                            if(!row.IsRel1Null())
                            {
                                tmp.S19 = UQR(row.Rel1);
                            }
                            

                            // The amount is attached through AddNode, with the same as cast as in
                            // annex A.
                            tmp = AddNode(tmp, global::A.MU.R(21106), row.Line20_1) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            decl.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[fillIndex++] = tmp;
                        }

                        if (Nzero(row.Line20_2))
                        {
                            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            tmp.S17 = !row.IsLname2Null() ? MakeQCValidName(row.Lname2) : "";
                            tmp.S18 = !row.IsFname2Null() ? MakeQCValidName(row.Fname2) : "";
                            if(!row.IsRel2Null())
                            {
                                tmp.S19 = UQR(row.Rel2);
                            }
                            

                            tmp = AddNode(tmp, global::A.MU.R(21106), row.Line20_2) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            decl.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[fillIndex++] = tmp;
                        }

                        if (Nzero(row.Line20_3))
                        {
                            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            tmp.S17 = !row.IsLname3Null() ? MakeQCValidName(row.Lname3) : "";
                            tmp.S18 = !row.IsFname3Null() ? MakeQCValidName(row.Fname3) : "";
                            if (!row.IsRel3Null())
                            {
                                tmp.S19 = UQR(row.Rel3);
                            }

                            tmp = AddNode(tmp, global::A.MU.R(21106), row.Line20_3) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            decl.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[fillIndex++] = tmp;
                        }

                        if (Nzero(row.Line20_4))
                        {
                            MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post tmp = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            tmp.S17 = !row.IsLname4Null() ? MakeQCValidName(row.Lname4) : "";
                            tmp.S18 = !row.IsFname4Null() ? MakeQCValidName(row.Fname4) : "";
                            if (!row.IsRel4Null())
                            {
                                tmp.S19 = UQR(row.Rel4);
                            }

                            tmp = AddNode(tmp, global::A.MU.R(21106), row.Line20_4) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            decl.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[fillIndex++] = tmp;
                        }
                    }
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21113));
                }

                if (RequireST)
                {
                    // The annex T table goes through RWR before mapping. A non-zero HF.Line68 also
                    // creates the exam-fee record.
                    WriteMappedFields(RWR(netfileDs.AnnexeT), fedTable, doc);

                    if (Nzero(HF.Line68))
                    {
                        decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen();
                        // AddNode replaces the object just created with its own return value, and
                        // the name and relationship fields are then set on that returned object.
                        decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen = AddNode(decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen, global::A.MU.R(21122), HF.Line68) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen;
                        decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T681 = MakeQCValidName(HF.Lname);
                        decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T682 = MakeQCValidName(HF.Fname);
                        decl.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T684 = UQR(HF.Rel);
                    }
                }
                else if (!skipExclusions)
                {
                    engMgr.ExcludeTable(global::A.MU.R(21129));
                }

                if (RequireLM53)
                {
                    WriteMappedFields(netfileDs.LM53, fedTable, doc);
                }

                if (RequireSV)
                {
                    WriteMappedFields(netfileDs.AnnexeV, fedTable, doc);
                }

                if (RequireTP232_1)
                {
                    WriteMappedFields(netfileDs.TP232_1, fedTable, doc);
                }

                // The first TP59S row decides between two tables: a non-zero L9939 maps TP59S_1,
                // otherwise TP59S is mapped. MUR is then called with the index of the TP64_3 table
                // that is mapped right after it.
                if (RequireTP59S)
                {
                    // Rows[0] requires TP59S to hold a row whenever RequireTP59S is true.
                    TaxQCDataRep.TP59SRow var = KF.TP59S.Rows[0] as TaxQCDataRep.TP59SRow;

                    if (Nzero(var.L9939))
                    {
                        WriteMappedFields(netfileDs.TP59S_1, fedTable, doc);
                    }
                    else
                    {
                        WriteMappedFields(netfileDs.TP59S, fedTable, doc);
                    }
                        
                    MUR(0);

                    WriteMappedFields(netfileDs.TP64_3, fedTable, doc);

                    // The second TP64_3 table is mapped only when HasTP64_3(1, true) holds, and
                    // MUR(1) runs just before it.
                    if (HasTP64_3(1, true))
                    {
                        MUR(1);
                        WriteMappedFields(netfileDs.TP64_3_2, fedTable, doc);

                    }

                }

                // For each of the indexes 0 and 1, TP59 maps its own table, then calls MUR with
                // the same index, then maps the matching TP64_3 table.
                if (RequireTP59(0))
                {
                    WriteMappedFields(netfileDs.TP59, fedTable, doc);
                    MUR(0);
                    WriteMappedFields(netfileDs.TP64_3, fedTable, doc);
                }

                if (RequireTP59(1))
                {
                    WriteMappedFields(netfileDs.TP59_2, fedTable, doc);
                    MUR(1);
                    WriteMappedFields(netfileDs.TP64_3_2, fedTable, doc);
                }

                // Each of the remaining forms is mapped only when its own flag holds, and nothing
                // is excluded when the flag is false.
                if (RequireTP75_2)
                {
                    WriteMappedFields(netfileDs.TP75_2, fedTable, doc);
                }

                if (RequireTP752_HA)
                {
                    WriteMappedFields(netfileDs.TP752_HA, fedTable, doc);
                }

                if (RequireTP776_1_ND)
                {
                    WriteMappedFields(netfileDs.TP776_1_ND, fedTable, doc);
                }

                if (RequireTP78)
                {
                    WriteMappedFields(netfileDs.TP78, fedTable, doc);
                }

                if (RequireTP274)
                {
                    WriteMappedFields(netfileDs.TP274, fedTable, doc);
                }

                if (RequireTP78_4)
                {
                    WriteMappedFields(netfileDs.TP78_4, fedTable, doc);
                }

                // After TP1029_9 is mapped, UAR receives the form container. TP1029_AE with index
                // 0 and with index 1 likewise hand the container to BSR and LSR after their
                // mappings.
                if (RequireTP1029_9(0))
                {
                    WriteMappedFields(netfileDs.TP1029_9, fedTable, doc);
                    UAR(decl.Formulaire_TP1D);
                }

                if (RequireTP1029_8_66_2)
                {
                    WriteMappedFields(netfileDs.TP1029_8_66_2, fedTable, doc);
                }

                if (TP1029_AN_A)
                {
                    WriteMappedFields(netfileDs.TP1029_AN_A, fedTable, doc);
                }

                if (RequireTP1029_AE(0))
                {
                    WriteMappedFields(netfileDs.TP1029_AE, fedTable, doc);
                    BSR(decl.Formulaire_TP1D);
                }

                if (RequireTP1029_AE(1))
                {
                    WriteMappedFields(netfileDs.TP1029_AE2, fedTable, doc);
                    LSR(decl.Formulaire_TP1D);
                }

                // TP1029_TM depends on a non-zero value read through GetValue rather than on a
                // Require flag.
                if (Nzero(GetValue(global::A.MU.R(17621), global::A.MU.R(16579))))
                {
                    WriteMappedFields(netfileDs.TP1029_TM, fedTable, doc);
                }

                if (RequireTP1029_BF)
                {
                    WriteMappedFields(netfileDs.TP1029_BF, fedTable, doc);
                }

                if (RequireTP776_42)
                {
                    WriteMappedFields(netfileDs.TP776_42, fedTable, doc);
                }

                // TP752_PC needs both an age of 60 or more and its Require flag. For example, age
                // 59 skips the form even when the flag is set.
                if (UserAge() >= 60)
                {
                    if (RequireTP752_PC)
                    {
                        WriteMappedFields(netfileDs.TP752_PC, fedTable, doc);
                    }   
                }
 
                if (RequireVD358)
                {
                    WriteMappedFields(netfileDs.VD358, fedTable, doc);
                }

                // TP965_32 is mapped when DF.Line287_2 is non-zero.
                if (Nzero(DF.Line287_2))
                {
                    WriteMappedFields(netfileDs.TP965_32, fedTable, doc);
                }

                // XQR is the last step applied to the financial doc before it is read back.
                XQR(doc);

                // Deserializing replaces the object created earlier, so everything written into
                // doc since the serialization becomes the Informations_financieres that is sent.
                decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres = DeserializeObject(doc, new XmlSerializer(typeof(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres))) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres;
                // After the read-back, an F9917 equal to the fixed compared value is replaced by
                // indicateur.Item1.
                if (decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.F9917.Equals(global::A.MU.R(1907)))
                {
                    decl.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.F9917 = MRQXML.indicateur.Item1;
                }



                //'--- Conjoint information -------------------------------------------
                if (IsQcMaried)
                {                    
                    // The spouse object is filled directly, serialized into a new doc, patched by
                    // the spouse mappings, then deserialized back in place of the original.
                    decl.Formulaire_TP1D.TP1D_Conjoint = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint();
                    decl.Formulaire_TP1D.TP1D_Conjoint.TP31 = MakeQCValidName(userInfo.SpouseLastName, 2, 30);
                    decl.Formulaire_TP1D.TP1D_Conjoint.TP32 = MakeQCValidName(userInfo.SpouseFirstName, 2, 30);
                    if(userInfo.SpouseDOB.Length == 8)
                    {
                        decl.Formulaire_TP1D.TP1D_Conjoint.TP36 = ToQCDate(userInfo.SpouseDOB);
                    }


                    if(!DF.IsLine37Null())
                    { 
                        if(DF.Line37.Length == 8)
                        {
                            decl.Formulaire_TP1D.TP1D_Conjoint.TP37 = ToQCDate(DF.Line37);
                        }
                    }


                    // A spouse SIN of 0 is skipped; any other value follows the same
                    // eight-character prefix rule as the taxpayer's SIN.
                    int sin = userInfo.SpouseSIN;
                    if(sin != 0)
                    {
                        string spSIN = sin.ToString();
                        if (spSIN.Length == 8)
                        {
                            spSIN = global::A.MU.R(102) + spSIN;
                        }

                        decl.Formulaire_TP1D.TP1D_Conjoint.TP41 = spSIN;
                    }
                        


                    // The TP50 flag is set only when SpouseSelfEmployed equals the compared
                    // string.
                    if(!userInfo.IsSpouseSelfEmployedNull())
                    {
                        if (userInfo.SpouseSelfEmployed.Equals(global::A.MU.R(665)))
                        {
                            decl.Formulaire_TP1D.TP1D_Conjoint.TP50 = MRQXML.indicateur.Item1;
                            decl.Formulaire_TP1D.TP1D_Conjoint.TP50Specified = true;
                        }
                    }
                        

                    // This branch also writes back into DF. Line52N gets the fixed match value
                    // when Line52 has two or more characters and is emptied otherwise, so calling
                    // this method changes DF for married filers.
                    if (!DF.IsLine52Null() && DF.Line52.Length >= 2)
                    {
                        decl.Formulaire_TP1D.TP1D_Conjoint.TP52 = global::A.MU.R(392);
                        DF.Line52N = global::A.MU.R(416);
                    }
                    else
                    {
                        DF.Line52N = "";
                    }
                        

                    var ParSpouse = SerializeObject(decl.Formulaire_TP1D.TP1D_Conjoint); 
                    // doc is reassigned here. The financial doc was already deserialized above, so
                    // nothing written into it is lost.
                    doc = TaxFormProcessor.XmlDoc(ParSpouse);

                    // The spouse-related table is excluded when annex P is not required, this time
                    // under the skipExclusions check.
                    if (!RequireSP_XML && !skipExclusions)
                    {
                        engMgr.ExcludeTable(global::A.MU.R(17677));
                    }
                    
                    WriteMappedFields(netfileDs.Spouse, fedTable, doc);

                    WriteMappedFields(netfileDs.SpouseLnk, fedTable, doc);

                    // EER and the Line51 node both act on the spouse doc before it is read back,
                    // so they must stay ahead of the deserialization.
                    EER(doc);
                    AddNode(doc, global::A.MU.R(21138), String.Format(global::A.MU.R(6146), DF.Line51));

                    // The deserialized object replaces TP1D_Conjoint, so fields set on the earlier
                    // object survive only through doc.
                    decl.Formulaire_TP1D.TP1D_Conjoint = DeserializeObject(doc, new XmlSerializer(typeof(MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint))) as MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint;
                }
                
                // A designated child is added only when both names read through GetString are
                // non-blank after trimming.
                string designatedFirstName = GetString(global::A.MU.R(21079), global::A.MU.R(21147));
                string designatedLastName = GetString(global::A.MU.R(21079), global::A.MU.R(21164));
                if (designatedFirstName.Trim().Length != 0)
                {
                    if (designatedLastName.Trim().Length != 0)
                    {
                        decl.Formulaire_TP1D.TP1D_Enfant_designe = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_designe();
                        decl.Formulaire_TP1D.TP1D_Enfant_designe.P50 = MakeQCValidName(designatedLastName);
                        decl.Formulaire_TP1D.TP1D_Enfant_designe.P501 = MakeQCValidName(designatedFirstName);

                        string day = GetString(global::A.MU.R(21079), global::A.MU.R(21181));
                        // P51 is sent only when the date string has exactly nine characters, not
                        // the eight used by the other date fields.
                        if(day.Length == 9)
                        {
                            decl.Formulaire_TP1D.TP1D_Enfant_designe.P51 = day;
                        }

                    }
                }

                // Each dependant list follows one pattern: a count property sizes the array and a
                // helper fills it, while a count of 0 leaves the array unset.
                int cnt = KUR;
                if (cnt != 0)
                {
                    // KUR is read once into cnt, and JUR receives the array already sized to that
                    // count.
                    decl.Formulaire_TP1D.TP1D_Enfant_admissible = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[cnt];
                    JUR(decl.Formulaire_TP1D.TP1D_Enfant_admissible);
                }
                    
                // Child-care records are built only when annex C is required, even if FUR would
                // report a non-zero count.
                if (RequireSC)
                {
                    cnt = FUR;
                    if (cnt != 0)
                    {
                        decl.Formulaire_TP1D.TP1D_Enfant_frais_garde = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[cnt];
                        GUR(decl.Formulaire_TP1D.TP1D_Enfant_frais_garde);
                    }  
                } 

                cnt = NUR;
                if (cnt != 0)
                {
                    decl.Formulaire_TP1D.TP1D_Enfant_mineur = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[cnt];
                    PUR(decl.Formulaire_TP1D.TP1D_Enfant_mineur);
                }
                    
                     
                cnt = VUR;
                if (cnt != 0)
                {
                    decl.Formulaire_TP1D.TP1D_Autres_personnes_charge = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[cnt];
                    DUR(decl.Formulaire_TP1D.TP1D_Autres_personnes_charge);
                }

                cnt = IUR;
                if (cnt != 0)
                {
                    decl.Formulaire_TP1D.TP1D_Enfant_majeur = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[cnt];
                    HUR(decl.Formulaire_TP1D.TP1D_Enfant_majeur);
                }

                cnt = UUR;
                if(cnt != 0)
                {
                    decl.Formulaire_TP1D.TP1D_ExConjoint = new MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[cnt];
                    QUR(decl.Formulaire_TP1D.TP1D_ExConjoint);
                }

                // AddSFDForms is the only place where progress is used.
                AddSFDForms(decl.Formulaire_TP1D, progress);

                // The full TP1D object is serialized, three fixed substrings are removed from the
                // text, and the result is parsed into a new doc.
                doc = TaxFormProcessor.XmlDoc(SerializeObject(tp1d).Replace(global::A.MU.R(21194), "").Replace(global::A.MU.R(21227), "").Replace(global::A.MU.R(21252), "") );

                // Process_ForkQuebec acts on the final doc before it is validated.
                Process_ForkQuebec(doc);
                

                // A validation failure is rethrown as a plain Exception carrying a fixed prefix
                // and the original message; the original exception is not attached as the inner
                // exception.
                try
                {
                    RQ_Validate(doc);
                }
                catch (System.Exception m)
                {
                    throw new System.Exception(global::A.MU.R(2293) + m.Message);
                }

                // The document is returned only when RQ_Validate completes without throwing.
                return doc;
            }
	      finally
	      {
		      // The exclusion list is cleared only when this call was allowed to add exclusions.
		      // With skipExclusions true the list is left as it is, including entries added by the
		      // exclusions above that ignore skipExclusions.
		      if (!skipExclusions)
                    engMgr.ClearExcludeList();
	      }            
        }
    }
}
