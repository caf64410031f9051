/*
 * Copies a tax dossier from the ZenleRex.TDF_SOAP types into a TDF.TDFDataRep data set.
 * ConvertDossierFiscal is the only public entry point. It hands each non-empty section to a
 * private converter in a fixed order. The personal data goes into the first OtherInfo row. Most
 * slip arrays get one table row per element, lined up by InitEmptyRow so that row i matches
 * element i. Many values are also, or only, written as LoadLogs entries through AddLoadLog.
 * Amounts arrive as text and are parsed with double.TryParse; text that does not parse is skipped
 * and nothing is reported.
 */
using System;
using A;
using System.Windows.Forms;
using ZenleRex;
using TDF = ZenleRex.TDF;
using System.Data;

namespace A
{
    /// <summary>
    /// Has no fields, so an instance holds no state between calls; everything it writes goes into
    /// the TDFDataRep passed to each call.
    /// </summary>
    internal class DossierFiscalConverter
    {
        /// <summary>
        /// Nothing to set up. One instance can convert several dossiers, because each converter
        /// works only through its arguments.
        /// </summary>
        public DossierFiscalConverter()
        {

        }



        /// <summary>
        /// Conversion DossierFiscal vers TDFDataRep
        /// </summary>
        /// <param name="dossier">Dossier Fiscal SOAP</param>   
        public void ConvertDossierFiscal(ZenleRex.TDF_SOAP.DossierFiscal dossier, TDF.TDFDataRep dataRep)
        {
            // Any exception ends the whole import and goes on to the caller. Sections after the one
            // that failed are not converted, and rows already written stay in the data set. This
            // makes the order of the calls below part of the result.
            try
            {
                // A null dossier returns before any table is touched, so the data set stays
                // exactly as the caller passed it in.
                if (dossier == null)
                                return;

                // The personal data is converted first and writes only to OtherInfo row 0. It
                // needs no row alignment and does not depend on the slip tables.
                if (dossier.DonneesIndividuelles != null)
                    ConvertDonneesIndividuelles(dossier.DonneesIndividuelles, dataRep);
                // Null arrays and zero-length arrays are both skipped. The target table then keeps
                // whatever rows it already had, including its untouched first row.
                if (dossier.Releves1 != null && dossier.Releves1.Length != 0)
                        ConvertReleve1(dossier.Releves1, dataRep);
                if (dossier.Releves2 != null && dossier.Releves2.Length != 0)
                        ConvertReleve2(dossier.Releves2, dataRep);
                if (dossier.Releves3 != null && dossier.Releves3.Length != 0)
                        ConvertReleve3(dossier.Releves3, dataRep);
                if (dossier.Releves5 != null && dossier.Releves5.Length != 0)
                        ConvertReleve5(dossier.Releves5, dataRep);
                if (dossier.Releves6 != null && dossier.Releves6.Length != 0)
                        ConvertReleve6(dossier.Releves6, dataRep);
                if (dossier.Releves7 != null && dossier.Releves7.Length != 0)
                        ConvertReleve7(dossier.Releves7, dataRep);
                if (dossier.Releves8 != null && dossier.Releves8.Length != 0)
                        ConvertReleve8(dossier.Releves8, dataRep);
                // RL10 follows the same pattern: one row per element, indexed from zero, written
                // by its converter.
                if (dossier.Releves10 != null && dossier.Releves10.Length != 0)
                        ConvertReleve10(dossier.Releves10, dataRep);
                if (dossier.Releves16 != null && dossier.Releves16.Length != 0)
                        ConvertReleve16(dossier.Releves16, dataRep);
                if (dossier.Releves19 != null && dossier.Releves19.Length != 0)
                        ConvertReleve19(dossier.Releves19, dataRep);
                if (dossier.Releves22 != null && dossier.Releves22.Length != 0)
                        ConvertReleve22(dossier.Releves22, dataRep);
                // From RL24 on, the converter can fill up to three children per row; see
                // ConvertReleve24 for how the ItemsEnfants elements are spread over the row.
                if (dossier.Releves24 != null && dossier.Releves24.Length != 0)
                        ConvertReleve24(dossier.Releves24, dataRep);
                if (dossier.Releves25 != null && dossier.Releves25.Length != 0)
                        ConvertReleve25(dossier.Releves25, dataRep);
                if (dossier.Releves26 != null && dossier.Releves26.Length != 0)
                        ConvertReleve26(dossier.Releves26, dataRep);
                // ConvertReleve27 and ConvertReleve29 write no table rows at all. Their data
                // reaches the data set only as LoadLogs entries.
                if (dossier.Releves27 != null && dossier.Releves27.Length != 0)
                        ConvertReleve27(dossier.Releves27, dataRep);
                if (dossier.Releves29 != null && dossier.Releves29.Length != 0)
                        ConvertReleve29(dossier.Releves29, dataRep);
                // The federal slips (T4A, T4E, RC62) have their own tables. Unlike most RL
                // converters, they mark each row through A rather than M.
                if (dossier.FeuilletsT4A != null && dossier.FeuilletsT4A.Length != 0)
                        ConvertFeuilletsT4A(dossier.FeuilletsT4A, dataRep);
                if (dossier.FeuilletsT4E != null && dossier.FeuilletsT4E.Length != 0)
                        ConvertFeuilletsT4E(dossier.FeuilletsT4E, dataRep);
                if (dossier.FeuilletsRC62 != null && dossier.FeuilletsRC62.Length != 0)
                        ConvertFeuilletsRC62(dossier.FeuilletsRC62, dataRep);
                // The Acomptes and InteretsVersesRQ converters run last, after every slip
                // converter. An exception in an earlier section therefore leaves these tables
                // untouched.
                if (dossier.AccomptesProvisionnels != null && dossier.AccomptesProvisionnels.Length != 0)
                        ConvertAcomptesProvisionnels(dossier.AccomptesProvisionnels, dataRep);
                // The property name here is InteretsVersesRQ and the target table is
                // InteretVerseQc, a different name. Both are used as they stand.
                if (dossier.InteretsVersesRQ != null && dossier.InteretsVersesRQ.Length != 0)
                        ConvertInteretsVersesRQ(dossier.InteretsVersesRQ, dataRep);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace. The caller can see which converter and which field failed.
                throw;
            }

        }

        /// <summary>
        /// 	DonneesIndividuelles
        /// </summary>
        private void ConvertDonneesIndividuelles(ZenleRex.TDF_SOAP.DonneesIndividuelles donnees, TDF.TDFDataRep dataRep)
        {
            // OtherInfo must already hold at least one row. If it holds none, Rows[0] throws and
            // the import stops here, before any slip is converted. The cast assumes that row is of
            // the typed UI row class.
            TDF.TDFDataRep.UI row = (TDF.TDFDataRep.UI)dataRep.OtherInfo.Rows[0];
            // M is set before the null test below, so the row is marked even when donnees is null.
            // The caller already filters out a null donnees.
            row.M = 1;
            if (donnees != null)
            {
                // A field is copied only when the incoming text is non-empty. An empty or missing
                // name or address part leaves the value already in row 0, instead of blanking it.
                if (donnees.Nom != null && !string.IsNullOrEmpty(donnees.Nom)) row.U = donnees.Nom;
                if (donnees.Prenom != null && !string.IsNullOrEmpty(donnees.Prenom)) row.Q = donnees.Prenom;
                if (donnees.AdresseLigne1 != null && !string.IsNullOrEmpty(donnees.AdresseLigne1)) row.L = donnees.AdresseLigne1;
                if (donnees.AdresseLigne2 != null && !string.IsNullOrEmpty(donnees.AdresseLigne2)) row.N = donnees.AdresseLigne2;
                // The postal code and every other address part are copied as text with no format
                // check. Whatever the service sent, spaces or case included, lands in the row.
                if (donnees.CodePostal != null && !string.IsNullOrEmpty(donnees.CodePostal)) row.B = donnees.CodePostal;
                if (donnees.CodeProvince != null && !string.IsNullOrEmpty(donnees.CodeProvince)) row.W = donnees.CodeProvince;
                if (donnees.Ville_Village_Municipalite != null && !string.IsNullOrEmpty(donnees.Ville_Village_Municipalite)) row.D = donnees.Ville_Village_Municipalite;
                if (donnees.NoAppartement != null && !string.IsNullOrEmpty(donnees.NoAppartement)) row.T = donnees.NoAppartement;
                if (donnees.NoCivique != null && !string.IsNullOrEmpty(donnees.NoCivique)) row.O = donnees.NoCivique;
                if (donnees.Rue_CasePostale != null && !string.IsNullOrEmpty(donnees.Rue_CasePostale)) row.P = donnees.Rue_CasePostale;
                // For optional bool elements the serializer sets a matching Specified flag. Only
                // when that flag is true is C written: a true value gives KE.K(532866), a false
                // value gives KE.K(532855). When the flag is false, C keeps its earlier value.
                if (donnees.Ind_Presence_Adresse_StructureeSpecified) row.C = donnees.Ind_Presence_Adresse_Structuree ? KE.K(532866) : KE.K(532855);
                // S is set by the same rule from the bank details indicator. The same two KE.K
                // values stand for true and false, so C and S share one encoding.
                if (donnees.EstIndCoordBancaireValidSpecified) row.S = donnees.EstIndCoordBancaireValid ? KE.K(532866) : KE.K(532855);
            }
        }
        /// <summary>
        /// Acompte provisionnel
        /// </summary>
        private void ConvertAcomptesProvisionnels(ZenleRex.TDF_SOAP.AccompteProvisionnel[] acomptes, TDF.TDFDataRep dataRep)
        {
            // Installments row i is set up for acomptes[i]. A three-element array, for example,
            // ends with rows 0, 1 and 2 in use.
            for (int i = 0; i < acomptes.Length; i++)
            {

                ZenleRex.TDF_SOAP.AccompteProvisionnel acompte = acomptes[i];
                // InitEmptyRow must run before Rows[i] is read. For i greater than 0 the row does
                // not exist until InitEmptyRow adds it, so reversing these two lines would throw
                // an index error.
                InitEmptyRow(dataRep.Installments, i);
                TDF.TDFDataRep.KI row = (TDF.TDFDataRep.KI)dataRep.Installments.Rows[i];
                // M is set even when the element is null or its amount does not parse. Every
                // element, valid or not, leaves a marked row.
                row.M = 1;
                if (acompte != null)
                {
                    // IsNullOrEmpty skips both a missing and an empty total. In those cases Q
                    // keeps the value InitEmptyRow gave it (or the existing value, for row 0).
                    if (!string.IsNullOrEmpty(acompte.TotalPaiement))
                    {
                        double totalPaiement;
                        // double.TryParse without a culture argument uses the current culture's
                        // number format. The same text, such as "1,5", can therefore give
                        // different numbers or fail depending on the machine's settings. A failed
                        // parse leaves Q unchanged and gives no error.
                        if (double.TryParse(acompte.TotalPaiement, out totalPaiement))
                        {
                            row.Q = totalPaiement;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Interet verse RQ
        /// </summary>
        private void ConvertInteretsVersesRQ(ZenleRex.TDF_SOAP.InteretVerseRQ[] interets, TDF.TDFDataRep dataRep)
        {
            // Same scheme as the installments: one InteretVerseQc row per array element, aligned
            // by index.
            for (int i = 0; i < interets.Length; i++)
            {

                ZenleRex.TDF_SOAP.InteretVerseRQ interet = interets[i];
                // Setting up row i before the cast keeps row index and array index in step. Row 0
                // is reused rather than added.
                InitEmptyRow(dataRep.InteretVerseQc, i);
                TDF.TDFDataRep.AI row = (TDF.TDFDataRep.AI)dataRep.InteretVerseQc.Rows[i];
                // The row is marked before the null and empty checks, so a null interet still
                // yields a marked row with no amount.
                row.M = 1;
                if (interet != null)
                {
                    if (!string.IsNullOrEmpty(interet.Interet))
                    {
                        double montant;
                        // Only a string that parses reaches Q. Text such as an empty amount or
                        // letters is skipped, and the row keeps its starting value.
                        if (double.TryParse(interet.Interet, out montant))
                        {
                            row.Q = montant;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Releve 1
        /// </summary>
        private void ConvertReleve1(ZenleRex.TDF_SOAP.Releve1[] releves, TDF.TDFDataRep dataRep)
        {
            // RL1 row i matches releves[i]. Each element first adds its log entries, then its
            // issuer, nature and amounts to the row.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve1 releve = releves[i];
                // With releves of length 2, call 0 reuses the table's first row and call 1 appends
                // a new one. Rows[0] and Rows[1] are then the two slips.
                InitEmptyRow(dataRep.RL1, i);
                TDF.TDFDataRep.XI row = (TDF.TDFDataRep.XI)dataRep.RL1.Rows[i];
                // RL1 marks its rows through A rather than M, like the federal slip tables and
                // unlike the other RL tables.
                row.A = 1;
                // A null element still leaves a row with only A set. The continue skips everything
                // else for it, so it adds no log entries and no amounts.
                if (releve == null) continue;
                // Annee is copied as text, without parsing, into Q.
                if (releve.Annee != null) row.Q = releve.Annee;

                // Each non-null box below writes one LoadLogs entry with the same first argument,
                // one per box. In this group the fifth argument is true, which AddLoadLog turns
                // into the first of its two N values.
                if (releve.A1_RegimePrestAuxEmployes != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A1_RegimePrestAuxEmployes, true, "", "");
                if (releve.A2_FiducieEmployes != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A2_FiducieEmployes, true, "", "");
                if (releve.A3_RemboursSalaire != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A3_RemboursSalaire, true, "", "");
                if (releve.A4_FraisScieMecanique != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A4_FraisScieMecanique, true, "", "");
                if (releve.A5_FraisDebroussailleuse != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A5_FraisDebroussailleuse, true, "", "");
                if (releve.A6_RemunMarinQuebecois != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A6_RemunMarinQuebecois, true, "", "");
                if (releve.A7_DeducPersForcesCanadiennesPolicieres != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A7_DeducPersForcesCanadiennesPolicieres, true, "", "");
                // This A9 entry is one of the few in the first group with a box name, description
                // and detail. The nearby entries pass empty strings for those three.
                if (releve.A9_DeducSpecialisteEtranger != null) AddLoadLog(dataRep, KE.K(104912), KE.K(532875), releve.A9_DeducSpecialisteEtranger, true, KE.K(532884), KE.K(532949));
                if (releve.A10_DeducCherchEtranger != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A10_DeducCherchEtranger, true, "", "");
                if (releve.A11_DeducCherchEtrangerPostdoc != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A11_DeducCherchEtrangerPostdoc, true, "", "");
                if (releve.A12_DeducExpertEtranger != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A12_DeducExpertEtranger, true, "", "");
                if (releve.A13_DeducProfEtranger != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A13_DeducProfEtranger, true, "", "");
                if (releve.A14_TauxExemption != null) AddLoadLog(dataRep, KE.K(104912), "", releve.A14_TauxExemption, true, "", "");
                // B1 and D1 carry box names, descriptions and details. Empty-string arguments
                // elsewhere are stored as given, as empty text rather than null.
                if (releve.B1_CotisRPC != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533010), releve.B1_CotisRPC, true, KE.K(533015), KE.K(533048));
                if (releve.D1_ConventionRetraite != null) AddLoadLog(dataRep, KE.K(104912), KE.K(292496), releve.D1_ConventionRetraite, true, KE.K(533083), KE.K(533112));
                // D2 has a box name but empty description and detail strings. It is the last entry
                // in this method whose fifth argument is true.
                if (releve.D2_CotisServAv90EmployeCotisant != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533157), releve.D2_CotisServAv90EmployeCotisant, true, "", "");
                // From D3 on, every entry passes false as the fifth argument, so these log rows
                // get the other N value from AddLoadLog.
                if (releve.D3_CotisServAv90EmployeNonCotisant != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533162), releve.D3_CotisServAv90EmployeNonCotisant, false, "", "");
                if (releve.G1_AvantageImposableNature != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533167), releve.G1_AvantageImposableNature, false, "", "");
                if (releve.G2_SalaireAdmissibleRPC != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533172), releve.G2_SalaireAdmissibleRPC, false, "", "");
                // K1 is logged here and also parsed into LZ further down. A valid K1 therefore
                // shows up both in LoadLogs and on the row.
                if (releve.K1_VoyagesSoinsMedicaux != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533177), releve.K1_VoyagesSoinsMedicaux, false, "", "");
                if (releve.L2_VolontCompensNonInclusCasACasL != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L2_VolontCompensNonInclusCasACasL, false, "", "");
                if (releve.L3_AllocNonImposDepFonctions != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L3_AllocNonImposDepFonctions, false, "", "");
                if (releve.L4_AvantageDettePlacements != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L4_AvantageDettePlacements, false, "", "");
                if (releve.L7_AvantageOptionAchatDeces != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L7_AvantageOptionAchatDeces, false, "", "");
                if (releve.L8_ChoixOptionsAchatTitres != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L8_ChoixOptionsAchatTitres, false, "", "");
                if (releve.L9_DeducOptionAchatTitres725_2 != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L9_DeducOptionAchatTitres725_2, false, "", "");
                if (releve.L10_DeducOptionAchatTitres725_3 != null) AddLoadLog(dataRep, KE.K(104912), "", releve.L10_DeducOptionAchatTitres725_3, false, "", "");
                if (releve.O2_DeducRistournes != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O2_DeducRistournes, false, "", "");
                if (releve.O3_RachatPartPrivilegiee != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O3_RachatPartPrivilegiee, false, "", "");
                if (releve.O4_RemboursPrestAssSalaire != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O4_RemboursPrestAssSalaire, false, "", "");
                // O5 is likewise logged here and also stored in the row's UK field below.
                if (releve.O5_PrestPIRTE != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533182), releve.O5_PrestPIRTE, false, "", "");
                if (releve.O8_RemboursPIRTE != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O8_RemboursPIRTE, false, "", "");
                if (releve.O9_RemboursPrestRecues2020 != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O9_RemboursPrestRecues2020, false, "", "");
                if (releve.O10_PrestCanadienneConfinement != null) AddLoadLog(dataRep, KE.K(104912), "", releve.O10_PrestCanadienneConfinement, false, "", "");
                if (releve.R1_RevenuEmploi != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533187), releve.R1_RevenuEmploi, false, "", "");
                if (releve.V1_AvantageNonImposLogement != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533192), releve.V1_AvantageNonImposLogement, false, "", "");
                // AddLoadLog tries to parse every value as a number. If this text does not parse,
                // the log entry gets no amount, but the box, description and detail are still
                // written.
                if (releve.Case200_NomDevise != null) AddLoadLog(dataRep, KE.K(104912), KE.K(188007), releve.Case200_NomDevise, false, KE.K(533197), KE.K(533224));
                // Case201 is logged here and also written to KK below. Case211 and Case235 on the
                // next lines follow the same pattern, into AK and MK.
                if (releve.Case201_AllocFraisGarde != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533257), releve.Case201_AllocFraisGarde, false, KE.K(533264), KE.K(533307));
                // Case211 and Case235 pass an empty description with a non-empty detail, unlike
                // most entries, which fill both or neither.
                if (releve.Case211_AvantageAncienEmploi != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533358), releve.Case211_AvantageAncienEmploi, false, "", KE.K(533365));
                if (releve.Case235_PrimeAssMalPriv != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533436), releve.Case235_PrimeAssMalPriv, false, "", KE.K(533443));

                // The RZR entries all pass false and, except for RZRQ, a box name, a description
                // and a detail. Their values appear only in LoadLogs, not on the RL1 row.
                if (releve.RZRA_PrestSupplChomage != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533544), releve.RZRA_PrestSupplChomage, false, KE.K(533553), KE.K(533624));
                if (releve.RZRB_BoursesEtudRecomp != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533701), releve.RZRB_BoursesEtudRecomp, false, KE.K(533710), KE.K(533805));
                if (releve.RZRC_SubventionRecherche != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533868), releve.RZRC_SubventionRecherche, false, KE.K(533877), KE.K(533908));
                if (releve.RZRD_Honoraires != null) AddLoadLog(dataRep, KE.K(104912), KE.K(533957), releve.RZRD_Honoraires, false, KE.K(533966), KE.K(534019));
                if (releve.RZRG_PrestAdaptTrav != null) AddLoadLog(dataRep, KE.K(104912), KE.K(534040), releve.RZRG_PrestAdaptTrav, false, KE.K(534049), KE.K(534102));
                if (releve.RZRH_PrestAdaptTravAges != null) AddLoadLog(dataRep, KE.K(104912), KE.K(534195), releve.RZRH_PrestAdaptTravAges, false, KE.K(534204), KE.K(534356));
                if (releve.RZRI_PrestArticle5LoiCndPeche != null) AddLoadLog(dataRep, KE.K(104912), KE.K(534548), releve.RZRI_PrestArticle5LoiCndPeche, false, KE.K(534557), KE.K(534741));
                if (releve.RZRJ_AllocRetraite != null) AddLoadLog(dataRep, KE.K(104912), KE.K(534975), releve.RZRJ_AllocRetraite, false, KE.K(534984), KE.K(535023));
                if (releve.RZRK_PrestDeces != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535070), releve.RZRK_PrestDeces, false, KE.K(535079), KE.K(535106));
                if (releve.RZRL_Ristournes != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535145), releve.RZRL_Ristournes, false, KE.K(535154), KE.K(535193));
                if (releve.RZRM_CommisTravailAutonome != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535214), releve.RZRM_CommisTravailAutonome, false, KE.K(535223), KE.K(535308));
                if (releve.RZRN_PrestAssSalaire != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535399), releve.RZRN_PrestAssSalaire, false, KE.K(535408), KE.K(535505));
                if (releve.RZRO_AvantageActionnaire != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535592), releve.RZRO_AvantageActionnaire, false, KE.K(535601), KE.K(535670));
                if (releve.RZRP_AvantageAssocie != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535735), releve.RZRP_AvantageAssocie, false, KE.K(535744), KE.K(535805));
                // RZRQ has an empty box name and reuses detail key KE.K(533112), the same one as
                // the D1 entry above. The two log rows share that detail value.
                if (releve.RZRQ_ConventionRetraite != null) AddLoadLog(dataRep, KE.K(104912), "", releve.RZRQ_ConventionRetraite, false, KE.K(535862), KE.K(533112));
                if (releve.RZRR_ServPersNonResidantCanada != null) AddLoadLog(dataRep, KE.K(104912), KE.K(535933), releve.RZRR_ServPersNonResidantCanada, false, KE.K(535942), KE.K(536067));
                if (releve.RZRS_SoutienFinancier != null) AddLoadLog(dataRep, KE.K(104912), KE.K(536205), releve.RZRS_SoutienFinancier, false, KE.K(536214), KE.K(536255));
                if (releve.RZRT_AutresIndemnAccidTravail != null) AddLoadLog(dataRep, KE.K(104912), KE.K(536290), releve.RZRT_AutresIndemnAccidTravail, false, KE.K(536299), KE.K(536445));
                if (releve.RZRU_SommeVerseBenefREEE != null) AddLoadLog(dataRep, KE.K(104912), KE.K(536601), releve.RZRU_SommeVerseBenefREEE, false, KE.K(536610), KE.K(536699));
                if (releve.RZRV_SommeVerseSouscrREEE != null) AddLoadLog(dataRep, KE.K(104912), KE.K(536774), releve.RZRV_SommeVerseSouscrREEE, false, KE.K(536783), KE.K(536864));
                if (releve.RZRX_SubventionApprentis != null) AddLoadLog(dataRep, KE.K(104912), KE.K(536945), releve.RZRX_SubventionApprentis, false, KE.K(536954), KE.K(536995));
                if (releve.RZRY_PaiementUniquePersonneAge != null) AddLoadLog(dataRep, KE.K(104912), KE.K(537044), releve.RZRY_PaiementUniquePersonneAge, false, KE.K(537053), KE.K(537118));
                // The chained assignment stores the issuer name in both L and U of the RL1 row.
                if (releve.NomEmetteur != null) row.L = row.U = releve.NomEmetteur;
                // Tests two substrings in order. When CodeNature contains KE.K(537199), N gets
                // KE.K(33599); otherwise, when it contains KE.K(165038), N gets KE.K(27363). If
                // both substrings are present, the first branch wins. If neither is, N is left
                // unchanged.
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.N = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.N = KE.K(27363);
                double caseA;
                // Every box below follows the same rule: only a non-null string that parses writes
                // its field. A null or unparsable box leaves the row's starting value in place.
                if (releve.A_RevenuEmploi != null)
                {
                    if (double.TryParse(releve.A_RevenuEmploi, out caseA)) 
                        row.W = caseA;
                }
                
                double caseA1;
                // A1 is both logged above and stored in D here, so one input value fills two
                // places.
                if (releve.A1_RegimePrestAuxEmployes != null)
                {
                    if (double.TryParse(releve.A1_RegimePrestAuxEmployes, out caseA1)) 
                        row.D = caseA1;
                }
                
                double caseB;
                // Same rule as the other boxes, written as one condition. The && short-circuits,
                // so TryParse never sees a null string.
                if (releve.B_CotisationRRQ != null && double.TryParse(releve.B_CotisationRRQ, out caseB)) row.T = caseB;
                
                double caseC;
                if (releve.C_CotisationAssEmploi != null)
                {
                    if (double.TryParse(releve.C_CotisationAssEmploi, out caseC)) 
                        row.P = caseC;
                }
                
                double caseD;
                if (releve.D_CotisationRPA != null)
                {
                    if (double.TryParse(releve.D_CotisationRPA, out caseD)) 
                        row.C = caseD;
                }

                double caseE;
                if (releve.E_ImpotQue != null)
                {
                    if (double.TryParse(releve.E_ImpotQue, out caseE)) 
                        row.E = caseE;
                }
                
                double caseF;
                if (releve.F_CotisationSyndicale != null && double.TryParse(releve.F_CotisationSyndicale, out caseF)) row.R = caseF;
                
                double caseG;
                if (releve.G_SalaireAdmisRRQ != null)
                {
                    if (double.TryParse(releve.G_SalaireAdmisRRQ, out caseG)) 
                        row.VZ = caseG;
                }
                
                double caseH;
                if (releve.H_CotisationRQAP != null)
                {
                    if (double.TryParse(releve.H_CotisationRQAP, out caseH)) 
                        row.FZ = caseH;
                }
                
                double caseI;
                if (releve.I_SalaireAdmisRQAP != null)
                {
                    if (double.TryParse(releve.I_SalaireAdmisRQAP, out caseI)) 
                        row.XZ = caseI;
                }
                double caseJ;
                if (releve.J_RegimeAssMaladie != null)
                {
                    if (double.TryParse(releve.J_RegimeAssMaladie, out caseJ)) 
                        row.QZ = caseJ;
                }
                double caseK;
                // K and K1 both write LZ. When both parse, K1 is written second and its value is
                // the one kept. For example, K = "50" and K1 = "80" leave LZ at 80.
                if (releve.K_Voyage != null)
                {
                    if (double.TryParse(releve.K_Voyage, out caseK)) 
                        row.LZ = caseK;
                }
                double caseK1;
                if (releve.K1_VoyagesSoinsMedicaux != null)
                {
                    if (double.TryParse(releve.K1_VoyagesSoinsMedicaux, out caseK1)) 
                        row.LZ = caseK1;
                }
                double caseL;
                if (releve.L_AutreAvantage != null)
                {
                    if (double.TryParse(releve.L_AutreAvantage, out caseL)) 
                        row.BZ = caseL;
                }
                double caseM;
                if (releve.M_Commission != null)
                {
                    if (double.TryParse(releve.M_Commission, out caseM)) 
                        row.DZ = caseM;
                }
                double caseN;
                if (releve.N_DonBienfaisance != null)
                {
                    if (double.TryParse(releve.N_DonBienfaisance, out caseN)) 
                        row.TZ = caseN;
                }
                double caseO;
                // Box O comes from MontantCaseO, whose name does not follow the letter_name
                // pattern of the other boxes, and lands in IZ.
                if (releve.MontantCaseO != null)
                {
                    if (double.TryParse(releve.MontantCaseO, out caseO)) 
                        row.IZ = caseO;
                }
                double caseO5;
                // O5, O6 and O7 write to the UK, FK and XK fields, not the Z-suffixed fields the
                // earlier boxes use.
                if (releve.O5_PrestPIRTE != null)
                {
                    if (double.TryParse(releve.O5_PrestPIRTE, out caseO5)) 
                        row.UK = caseO5;
                }
                double caseO6;
                if (releve.O6_PCU != null)
                {
                    if (double.TryParse(releve.O6_PCU, out caseO6)) 
                        row.FK = caseO6;
                }
                double caseO7;
                if (releve.O7_PrestCanRelEconom != null)
                {
                    if (double.TryParse(releve.O7_PrestCanRelEconom, out caseO7)) 
                        row.XK = caseO7;
                }
                double caseP;
                if (releve.P_RegimeAssInterEntr != null)
                {
                    if (double.TryParse(releve.P_RegimeAssInterEntr, out caseP))
                        row.YZ = caseP;
                }
                double caseQ;
                if (releve.Q_SalaireDiffere != null)
                {
                    if (double.TryParse(releve.Q_SalaireDiffere, out caseQ))
                            row.OZ = caseQ;
                }
                double caseR;
                if (releve.R_RevenuIndien != null)
                {
                    if (double.TryParse(releve.R_RevenuIndien, out caseR))
                        row.PZ = caseR;
                }
                double caseS;
                if (releve.S_PourboireRecu != null)
                {
                    if (double.TryParse(releve.S_PourboireRecu, out caseS))
                        row.HZ = caseS;
                }
                double caseT;
                if (releve.T_PourboireAttribue != null)
                {
                    if (double.TryParse(releve.T_PourboireAttribue, out caseT))
                        row.EZ = caseT;
                }
                double caseU;
                if (releve.U_RetraiteProgressive != null)
                {
                    if (double.TryParse(releve.U_RetraiteProgressive, out caseU))
                        row.RZ = caseU;
                }
                double caseV;
                if (releve.V_NourritureLogement != null)
                {
                    if (double.TryParse(releve.V_NourritureLogement, out caseV))
                        row.VK = caseV;
                }
                double caseW;
                // Box W is parsed in one condition and written to ZK.
                if (releve.W_Vehicule != null && double.TryParse(releve.W_Vehicule, out caseW)) row.ZK = caseW;
                double case201;
                // Case201, Case211 and Case235 were logged above and are written here too, into
                // KK, AK and MK.
                if (releve.Case201_AllocFraisGarde != null)
                {
                    if (double.TryParse(releve.Case201_AllocFraisGarde, out case201))
                        row.KK = case201;
                }
                double case211;
                if (releve.Case211_AvantageAncienEmploi != null)
                {
                    if (double.TryParse(releve.Case211_AvantageAncienEmploi, out case211))
                        row.AK = case211;
                }
                double case235;
                if (releve.Case235_PrimeAssMalPriv != null)
                {
                    if (double.TryParse(releve.Case235_PrimeAssMalPriv, out case235))
                        row.MK = case235;
                }

            }
        }
        /// <summary>
        /// Releve 2
        /// </summary>
        private void ConvertReleve2(ZenleRex.TDF_SOAP.Releve2[] releves, TDF.TDFDataRep dataRep)
        {
            // Unlike RL1, this loop reads releve's fields without a null test. Every element must
            // be non-null, because reading a field of a null element throws and ends the import.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve2 releve = releves[i];
                // Row alignment works as in RL1: row 0 is reused and later rows are appended, so
                // Rows[i] is the row for releves[i].
                InitEmptyRow(dataRep.RL2, i);
                TDF.TDFDataRep.WI row = (TDF.TDFDataRep.WI)dataRep.RL2.Rows[i];
                row.M = 1;
                // Every RL2 log entry uses KE.K(121413) as its first argument and true as its
                // fifth, so all RL2 log rows share one N value.
                if (releve.ProvenanceRev != null) AddLoadLog(dataRep, KE.K(121413), KE.K(271286), releve.ProvenanceRev, true, KE.K(537216), KE.K(537257));
                if (releve.ProvenRevRpaRpna != null) AddLoadLog(dataRep, KE.K(121413), "", releve.ProvenRevRpaRpna, true, "", KE.K(537302));
                if (releve.A1_DeductionIndien != null) AddLoadLog(dataRep, KE.K(121413), KE.K(274450), releve.A1_DeductionIndien, true, KE.K(537371), KE.K(537418));
                if (releve.B2_TransfExcedent != null) AddLoadLog(dataRep, KE.K(121413), KE.K(274453), releve.B2_TransfExcedent, true, KE.K(537461), KE.K(537546));
                if (releve.B3_PersonneDesignee != null) AddLoadLog(dataRep, KE.K(121413), KE.K(274453), releve.B3_PersonneDesignee, true, KE.K(537653), KE.K(537748));
                if (releve.B4_PersonneDesigneeTransfer != null) AddLoadLog(dataRep, KE.K(121413), KE.K(274453), releve.B4_PersonneDesigneeTransfer, true, KE.K(537815), KE.K(537876));
                // C2, C3 and the C4 boxes are logged here and also added into T or D below, so
                // each appears both in LoadLogs and in a row total.
                if (releve.C2_PaiemRPNA != null) AddLoadLog(dataRep, KE.K(121413), KE.K(627), releve.C2_PaiemRPNA, true, KE.K(537975), KE.K(538074));
                if (releve.C3_TransfExcedentPaiem != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538143), releve.C3_TransfExcedentPaiem, true, KE.K(538154), KE.K(538245));
                if (releve.C4A_PaiemRenteRetraite != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4A_PaiemRenteRetraite, true, KE.K(538343), KE.K(538432));
                if (releve.C4B_PaiemRenteConjointSurviv != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4B_PaiemRenteConjointSurviv, true, KE.K(538495), KE.K(538600));
                if (releve.C4C_PaiemRenteInvalidite != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4C_PaiemRenteInvalidite, true, KE.K(538683), KE.K(538772));
                if (releve.C4D_PaiemRenteOrphelin != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4D_PaiemRenteOrphelin, true, KE.K(538837), KE.K(538924));
                if (releve.C4E_PaiemRenteEnfantInvalide != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4E_PaiemRenteEnfantInvalide, true, KE.K(538985), KE.K(539112));
                if (releve.C4F_PrestationDeces != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C4F_PrestationDeces, true, KE.K(535079), KE.K(539213));
                if (releve.C6_NbMoisVersemRenteRetraite != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C6_NbMoisVersemRenteRetraite, true, KE.K(539252), KE.K(539396));
                if (releve.C7_DateCessationRenteInvalidite != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C7_DateCessationRenteInvalidite, true, KE.K(539538), KE.K(539647));
                if (releve.C8_MoisDebutInvalidite != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538332), releve.C8_MoisDebutInvalidite, true, KE.K(539732), KE.K(539783));
                if (releve.C9_ImpotSpecialRetenu != null) AddLoadLog(dataRep, KE.K(121413), KE.K(147760), releve.C9_ImpotSpecialRetenu, true, KE.K(539848), KE.K(539909));
                if (releve.C10_DatePaieRPADeces != null) AddLoadLog(dataRep, KE.K(121413), KE.K(538143), releve.C10_DatePaieRPADeces, true, KE.K(539950), KE.K(540057));
                if (releve.Case201_NatureRegime != null) AddLoadLog(dataRep, KE.K(121413), KE.K(533257), releve.Case201_NatureRegime, true, KE.K(540178), KE.K(540219));
                if (releve.Case210_DonsBienfaisance != null) AddLoadLog(dataRep, KE.K(121413), KE.K(540252), releve.Case210_DonsBienfaisance, true, KE.K(448656), KE.K(448355));
                // The issuer name goes to L only. RL1 above writes it to both L and U.
                if (releve.NomEmetteur != null) row.L = releve.NomEmetteur;
                // Same two-substring rule as RL1, but the result goes into U here. For RL1 it went
                // into N.
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.U = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.U = KE.K(27363);
                double caseA;
                if (releve.A_PrestRPA_RPNA != null)
                {
                    if (double.TryParse(releve.A_PrestRPA_RPNA, out caseA)) 
                        row.N = caseA;
                }
                
                double caseB;
                if (releve.B_PrestREER_FERR_RPDB != null)
                {
                    if (double.TryParse(releve.B_PrestREER_FERR_RPDB, out caseB)) 
                        row.B = caseB;
                }


                // C1, C2 and C3 are added into T rather than assigned. For example, C1 = "100", C2
                // = "20.5" and no C3 raise T by 120.5 from its starting value. For appended rows
                // that start comes from InitEmptyRow; for row 0 it is whatever T already held.
                double caseC1;
                if (releve.C1_PaiemAccumule31Dec71 != null)
                {
                    // A box that is null or fails to parse adds nothing. It does not reset T, so
                    // the parts that did parse still add up.
                    if (double.TryParse(releve.C1_PaiemAccumule31Dec71, out caseC1)) 
                        row.T += caseC1;
                }

                double caseC2;
                if (releve.C2_PaiemRPNA != null)
                {
                    if (double.TryParse(releve.C2_PaiemRPNA, out caseC2)) 
                        row.T += caseC2;
                }

                double caseC3;
                if (releve.C3_TransfExcedentPaiem != null)
                {
                    if (double.TryParse(releve.C3_TransfExcedentPaiem, out caseC3)) 
                        row.T += caseC3;
                }
                double caseC4A;
                // C4A to C4F add into D in the same way. For example, C4A = "300" and C4C = "200"
                // add 500 to D; missing C4 boxes add nothing.
                if (releve.C4A_PaiemRenteRetraite != null)
                {
                    if (double.TryParse(releve.C4A_PaiemRenteRetraite, out caseC4A)) 
                        row.D += caseC4A;
                }

                double caseC4B;
                if (releve.C4B_PaiemRenteConjointSurviv != null)
                {
                    if (double.TryParse(releve.C4B_PaiemRenteConjointSurviv, out caseC4B)) 
                        row.D += caseC4B;
                }

                double caseC4C;
                if (releve.C4C_PaiemRenteInvalidite != null)
                {
                    if (double.TryParse(releve.C4C_PaiemRenteInvalidite, out caseC4C)) 
                        row.D += caseC4C;
                }

                double caseC4D;
                if (releve.C4D_PaiemRenteOrphelin != null)
                {
                    if (double.TryParse(releve.C4D_PaiemRenteOrphelin, out caseC4D)) 
                        row.D += caseC4D;
                }
                double caseC4E;
                if (releve.C4E_PaiemRenteEnfantInvalide != null)
                {
                    if (double.TryParse(releve.C4E_PaiemRenteEnfantInvalide, out caseC4E)) 
                        row.D += caseC4E;
                }
                double caseC4F;
                if (releve.C4F_PrestationDeces != null)
                {
                    if (double.TryParse(releve.C4F_PrestationDeces, out caseC4F)) 
                        row.D += caseC4F;
                }
                double caseD;
                if (releve.D_RembPrimeConjoint != null)
                {
                    if (double.TryParse(releve.D_RembPrimeConjoint, out caseD)) 
                        row.O = caseD;
                }
                double caseE;
                if (releve.E_PrestDeces != null)
                {
                    if (double.TryParse(releve.E_PrestDeces, out caseE)) 
                        row.P = caseE;
                }

                double caseF;
                // Box F is parsed in one condition and written to C.
                if (releve.F_RembCotisInutilise != null && double.TryParse(releve.F_RembCotisInutilise, out caseF)) row.C = caseF;

                if (releve.G_RevocationREER_FERR != null)
                {
                    // From box G on, the parse target is declared inside the if block. That
                    // changes only the variable's scope, not the result.
                    double caseG;
                    if (double.TryParse(releve.G_RevocationREER_FERR, out caseG)) 
                        row.S = caseG;

                }
                if (releve.H_AutreRevenu != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_AutreRevenu, out caseH)) 
                        row.E = caseH;
                }
                if (releve.I_DroitDeduction != null)
                {
                    double caseI;
                    if (double.TryParse(releve.I_DroitDeduction, out caseI)) 
                        row.R = caseI;
                }
                if (releve.J_ImpotQueRetenuSource != null)
                {
                    double caseJ;
                    if (double.TryParse(releve.J_ImpotQueRetenuSource, out caseJ)) 
                        row.VZ = caseJ;
                }
                if (releve.K_RevenuApresDeces != null)
                {
                    double caseK;
                    if (double.TryParse(releve.K_RevenuApresDeces, out caseK)) 
                        row.KZ = caseK;
                }
                if (releve.L_RetraitREEP != null)
                {
                    double caseL;
                    if (double.TryParse(releve.L_RetraitREEP, out caseL)) 
                        row.MZ = caseL;
                }
                if (releve.M_LibereImpot != null)
                {
                    double caseM;
                    if (double.TryParse(releve.M_LibereImpot, out caseM)) 
                        row.XZ = caseM;
                }
                if (releve.O_RetraitRAP != null)
                {
                    double caseO;
                    if (double.TryParse(releve.O_RetraitRAP, out caseO)) 
                        row.UZ = caseO;
                }
                if (releve.Case235_PrimeAssMalPriv != null)
                {
                    double case235;
                    if (double.TryParse(releve.Case235_PrimeAssMalPriv, out case235)) 
                        row.GZ = case235;
                }
            }
        }
        /// <summary>
        /// Releve 3
        /// </summary>
        private void ConvertReleve3(ZenleRex.TDF_SOAP.Releve3[] releves, TDF.TDFDataRep dataRep)
        {
            // RL3 row i matches releves[i]. Elements are not tested for null, so each one must be
            // non-null.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve3 releve = releves[i];
                InitEmptyRow(dataRep.RL3, i);
                TDF.TDFDataRep.OI row = (TDF.TDFDataRep.OI)dataRep.RL3.Rows[i];
                row.M = 1;
                // RL3 log entries all use KE.K(121420) and pass true. E1, E2, H2, K1 and the Case
                // boxes are logged only and not written to the row.
                if (releve.E1_MtReelDividDetermCdn != null) AddLoadLog(dataRep, KE.K(121420), KE.K(540259), releve.E1_MtReelDividDetermCdn, true, KE.K(540264), KE.K(540335));
                if (releve.E2_MtReelDividOrdnrCdn != null) AddLoadLog(dataRep, KE.K(121420), KE.K(540458), releve.E2_MtReelDividOrdnrCdn, true, KE.K(540463), KE.K(540534));
                if (releve.H2_RevDroitAuteur != null) AddLoadLog(dataRep, KE.K(121420), KE.K(540655), releve.H2_RevDroitAuteur, true, KE.K(540660), KE.K(540693));
                if (releve.K1_InteretsBilletsLies != null) AddLoadLog(dataRep, KE.K(121420), KE.K(533177), releve.K1_InteretsBilletsLies, true, KE.K(540931), KE.K(541018));
                // Case200 is logged like the other boxes. If its text does not parse, the entry
                // gets no amount.
                if (releve.Case200_NomDevise != null) AddLoadLog(dataRep, KE.K(121420), KE.K(188007), releve.Case200_NomDevise, true, KE.K(541266), KE.K(533224));
                if (releve.Case205_CpteDividNonReclam != null) AddLoadLog(dataRep, KE.K(121420), KE.K(541293), releve.Case205_CpteDividNonReclam, true, KE.K(541300), KE.K(541353));
                if (releve.Case206_CpteInteretNonReclam != null) AddLoadLog(dataRep, KE.K(121420), KE.K(541420), releve.Case206_CpteInteretNonReclam, true, KE.K(541427), KE.K(541480));
                if (releve.Case207_CpteDividNonReclamImpotReten != null) AddLoadLog(dataRep, KE.K(121420), KE.K(541541), releve.Case207_CpteDividNonReclamImpotReten, true, KE.K(541548), KE.K(541643));
                if (releve.Case208_CpteInteretNonReclamImpotReten != null) AddLoadLog(dataRep, KE.K(121420), KE.K(541764), releve.Case208_CpteInteretNonReclamImpotReten, true, KE.K(541771), KE.K(541866));
                // For RL3 the issuer name goes to U and the nature result to L. This is the
                // reverse of RL2's L and U.
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                // The substring test follows the same order as elsewhere; when CodeNature contains
                // neither substring, L is left as it was.
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.L = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.L = KE.K(27363);
                double caseA1;
                // A1 and A2 go to N and B, then B to F fill T, O, P, C, S and E, in the same field
                // order as RL2.
                if (releve.A1_DividendeDetermine != null)
                {
                    if (double.TryParse(releve.A1_DividendeDetermine, out caseA1)) 
                        row.N = caseA1;
                }

                double caseA2;
                if (releve.A2_DividendeOrdinaire != null)
                {
                    if (double.TryParse(releve.A2_DividendeOrdinaire, out caseA2)) 
                        row.B = caseA2;
                }

                double caseB;
                if (releve.B_DividendeImposable != null)
                {
                    if (double.TryParse(releve.B_DividendeImposable, out caseB)) 
                        row.T = caseB;
                }
                double caseC;
                if (releve.C_CreditImpotDividende != null)
                {
                    if (double.TryParse(releve.C_CreditImpotDividende, out caseC)) 
                        row.O = caseC;
                }

                double caseD;
                if (releve.D_InteretObligation != null)
                {
                    if (double.TryParse(releve.D_InteretObligation, out caseD)) 
                        row.P = caseD;
                }

                double caseE;
                if (releve.E_AutreRevenuCdn != null) {
                    if (double.TryParse(releve.E_AutreRevenuCdn, out caseE)) 
                            row.C = caseE;
                }

                double caseF;
                // Box F is parsed in one condition and written to S.
                if (releve.F_RevenuBrutEtranger != null && double.TryParse(releve.F_RevenuBrutEtranger, out caseF)) row.S = caseF;

                if (releve.G_ImpotEtranger != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_ImpotEtranger, out caseG)) 
                        row.E = caseG;
                }
                if (releve.H_RedevanceCdn != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_RedevanceCdn, out caseH)) 
                        row.R = caseH;
                }
                if (releve.I_DividendeGainCapital != null)
                {
                    double caseI;
                    if (double.TryParse(releve.I_DividendeGainCapital, out caseI)) 
                        row.VZ = caseI;
                }
                // Box J ends the RL3 mapping in KZ. Any other box on the input object is not read
                // here.
                if (releve.J_RevenuAccumuleRente != null)
                {
                    double caseJ;
                    if (double.TryParse(releve.J_RevenuAccumuleRente, out caseJ)) 
                        row.KZ = caseJ;
                }
            }

        }
        /// <summary>
        /// Releve 5
        /// </summary>
        private void ConvertReleve5(ZenleRex.TDF_SOAP.Releve5[] releves, TDF.TDFDataRep dataRep)
        {
            // RL5 row i matches releves[i]. Its log entries come from the nested
            // ItemsSupplPrimeTravail and ItemsCaseO arrays, not from the slip's own boxes.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve5 releve = releves[i];
                InitEmptyRow(dataRep.RL5, i);
                TDF.TDFDataRep.CI row = (TDF.TDFDataRep.CI)dataRep.RL5.Rows[i];
                row.M = 1;
                // Each supplementary item produces its own log entries with the same box names.
                // Two items with R set, for example, give two LoadLogs rows for R.
                if (releve.ItemsSupplPrimeTravail != null && releve.ItemsSupplPrimeTravail.Length != 0)
                {
                    foreach (ZenleRex.TDF_SOAP.ItemSupplPrimeTravail supplItem in releve.ItemsSupplPrimeTravail)
                    {
                        // The foreach reads each item's fields without a null test, so every item
                        // in the array must be non-null.
                        if (supplItem.R_Beneficiaire24Mois != null) AddLoadLog(dataRep, KE.K(121434), KE.K(147778), supplItem.R_Beneficiaire24Mois, true, KE.K(541981), KE.K(542028));
                        if (supplItem.S_CarnetReclamation != null) AddLoadLog(dataRep, KE.K(121434), KE.K(147781), supplItem.S_CarnetReclamation, true, KE.K(542083), KE.K(542104));
                        if (supplItem.T_DebutPeriode != null) AddLoadLog(dataRep, KE.K(121434), KE.K(147784), supplItem.T_DebutPeriode, true, KE.K(542147), KE.K(542230));
                        if (supplItem.U_RetourAideFinanciere != null) AddLoadLog(dataRep, KE.K(121434), KE.K(147787), supplItem.U_RetourAideFinanciere, true, KE.K(542271), KE.K(542342));
                        if (supplItem.V_NbMois != null) AddLoadLog(dataRep, KE.K(121434), KE.K(147790), supplItem.V_NbMois, true, KE.K(542395), KE.K(498540));
                    }
                }
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                // The nature result goes to Q. This is the layout shared by RL6 to RL22 and RL26,
                // whose issuer name goes to U.
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                double caseA;
                if (releve.A_PrestAssistanceSociale != null)
                {
                    if (double.TryParse(releve.A_PrestAssistanceSociale, out caseA)) 
                        row.L = caseA;
                }

                double caseB;
                if (releve.B_AutreAideGouv != null)
                {
                    if (double.TryParse(releve.B_AutreAideGouv, out caseB)) 
                        row.B = caseB;
                }

                double caseC;
                if (releve.C_IndemniteRecue != null) {
                    if (double.TryParse(releve.C_IndemniteRecue, out caseC)) 
                        row.W = caseC;
                }
                double caseD;
                if (releve.D_IndemniteRecue != null)
                {
                    if (double.TryParse(releve.D_IndemniteRecue, out caseD)) 
                        row.D = caseD;
                }
                double caseE;
                if (releve.E_AutreRevenu != null)
                {
                    if (double.TryParse(releve.E_AutreRevenu, out caseE)) 
                        row.T = caseE;
                }
                double caseF;
                if (releve.F_CompensationTVQ != null)
                {
                    if (double.TryParse(releve.F_CompensationTVQ, out caseF)) 
                        row.O = caseF;
                }
                double caseH;
                if (releve.H_RembPrestAssistanceSociale != null) {
                    if (double.TryParse(releve.H_RembPrestAssistanceSociale, out caseH)) 
                        row.C = caseH;
                }

                double caseI;
                if (releve.I_RembAnnesPassees != null)
                {
                    if (double.TryParse(releve.I_RembAnnesPassees, out caseI)) 
                        row.S = caseI;
                }
                double caseJ;
                if (releve.J_FraisGarde != null)
                {
                    if (double.TryParse(releve.J_FraisGarde, out caseJ)) 
                        row.E = caseJ;
                }
                double caseK;
                if (releve.K_AutreAide != null)
                {
                    if (double.TryParse(releve.K_AutreAide, out caseK)) 
                        row.R = caseK;
                }
                double caseM;
                if (releve.M_Redressement != null) {
                    if (double.TryParse(releve.M_Redressement, out caseM)) 
                        row.VZ = caseM;
                }
                double caseP;
                if (releve.P_RembExcedentIndemnite != null) {
                    if (double.TryParse(releve.P_RembExcedentIndemnite, out caseP)) 
                        row.AZ = caseP;
                }
                // Q_BeneficiairePSS is copied as text into MZ, without parsing.
                if (releve.Q_BeneficiairePSS != null) row.MZ = releve.Q_BeneficiairePSS;
                // Box O may hold several prior-year items. How it is stored depends on how many
                // items there are.
                if (releve.ItemsCaseO != null && releve.ItemsCaseO.Length != 0)
                {
                    // With exactly one item, its amount goes straight into KZ and nothing is
                    // logged. ItemsCaseO[0] must be non-null, or reading its field throws.
                    if (releve.ItemsCaseO.Length == 1)
                    {
                        if (releve.ItemsCaseO[0].O_RedressementAnneePrecedente != null)
                        {
                            double caseO;
                            // A single item whose amount does not parse leaves KZ at its starting
                            // value and adds no log entry.
                            if (double.TryParse(releve.ItemsCaseO[0].O_RedressementAnneePrecedente, out caseO)) 
                                row.KZ = caseO;
                        }
                    }
                    else
                    {
                        // With two or more items, each item's year and amount are logged as
                        // separate entries and KZ is not written at all. Three items, for example,
                        // give up to six log rows.
                        foreach (ZenleRex.TDF_SOAP.ItemCaseO caseOItem in releve.ItemsCaseO)
                        {
                            if (caseOItem.O_Annee != null) AddLoadLog(dataRep, KE.K(121434), KE.K(542428), caseOItem.O_Annee, true, KE.K(470113), KE.K(542435));
                            if (caseOItem.O_RedressementAnneePrecedente != null) AddLoadLog(dataRep, KE.K(121434), KE.K(542446), caseOItem.O_RedressementAnneePrecedente, true, KE.K(542453), KE.K(542502));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Releve 6 
        /// </summary>
        private void ConvertReleve6(ZenleRex.TDF_SOAP.Releve6[] releves, TDF.TDFDataRep dataRep)
        {
            // RL6 fills three amounts (A, D and G) plus the issuer and nature. Its row layout
            // starts like RL5's, with the name in U and the nature in Q.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve6 releve = releves[i];
                InitEmptyRow(dataRep.RL6, i);
                TDF.TDFDataRep.HI row = (TDF.TDFDataRep.HI)dataRep.RL6.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                double caseA;
                if (releve.A_Prestations != null)
                {
                    if (double.TryParse(releve.A_Prestations, out caseA)) 
                        row.L = caseA;
                }

                double caseD;
                // Box D is parsed in one condition and written to N.
                if (releve.D_RembPrestationTrop != null && double.TryParse(releve.D_RembPrestationTrop, out caseD)) row.N = caseD;

                if (releve.G_ImpotQue != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_ImpotQue, out caseG)) 
                        row.B = caseG;
                }
            }
        }
        /// <summary>
        /// Releve 7
        /// </summary>
        private void ConvertReleve7(ZenleRex.TDF_SOAP.Releve7[] releves, TDF.TDFDataRep dataRep)
        {
            // RL7 reads only boxes G and H, into L and N, besides the issuer and nature.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve7 releve = releves[i];
                InitEmptyRow(dataRep.RL7, i);
                TDF.TDFDataRep.EI row = (TDF.TDFDataRep.EI)dataRep.RL7.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                if (releve.G_DeductionRIC != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_DeductionRIC, out caseG)) 
                        row.L = caseG;
                }
                if (releve.H_RICExcedentCout != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_RICExcedentCout, out caseH)) 
                        row.N = caseH;
                }
            }
        }
        /// <summary>
        /// Releve 8
        /// </summary>
        private void ConvertReleve8(ZenleRex.TDF_SOAP.Releve8[] releves, TDF.TDFDataRep dataRep)
        {
            // RL8 reads boxes A, B and C, into L, N and W, besides the issuer and nature.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve8 releve = releves[i];
                InitEmptyRow(dataRep.RL8, i);
                TDF.TDFDataRep.RI row = (TDF.TDFDataRep.RI)dataRep.RL8.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                if (releve.A_EtudesPostSecondaires != null)
                {
                    double caseA;
                    if (double.TryParse(releve.A_EtudesPostSecondaires, out caseA)) 
                        row.L = caseA;
                }
                if (releve.B_FraisScolarite != null)
                {
                    double caseB;
                    if (double.TryParse(releve.B_FraisScolarite, out caseB)) 
                        row.N = caseB;
                }
                if (releve.C_Dons != null)
                {
                    double caseC;
                    if (double.TryParse(releve.C_Dons, out caseC)) 
                        row.W = caseC;
                }
            }
        }
        /// <summary>
        /// Releve 10
        /// </summary>
        private void ConvertReleve10(ZenleRex.TDF_SOAP.Releve10[] releves, TDF.TDFDataRep dataRep)
        {
            // RL10 maps boxes A to L3 in order onto L, N, B, W, D, T, O, P, C, S, E, R, VZ and KZ.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve10 releve = releves[i];
                InitEmptyRow(dataRep.RL10, i);
                TDF.TDFDataRep.GI row = (TDF.TDFDataRep.GI)dataRep.RL10.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                double caseA;
                if (releve.A_SommeVersee != null)
                {
                    if (double.TryParse(releve.A_SommeVersee, out caseA)) 
                        row.L = caseA;
                }
                double caseB;
                if (releve.B_CreditImpotCaseA != null)
                {
                    if (double.TryParse(releve.B_CreditImpotCaseA, out caseB)) 
                        row.N = caseB;
                }
                double caseC;
                if (releve.C_RembAction != null)
                {
                    if (double.TryParse(releve.C_RembAction, out caseC)) 
                        row.B = caseC;
                }
                double caseD;
                if (releve.D_CreditImpotAnnule != null)
                {
                    if (double.TryParse(releve.D_CreditImpotAnnule, out caseD)) 
                        row.W = caseD;
                }
                double caseE;
                if (releve.E_ActionRemplacement != null) {
                    if (double.TryParse(releve.E_ActionRemplacement, out caseE)) 
                        row.D = caseE;
                }

                double caseF;
                // Box F is parsed in one condition and written to T.
                if (releve.F_ImpotSpecialCaseE != null && double.TryParse(releve.F_ImpotSpecialCaseE, out caseF)) row.T = caseF;

                if (releve.G_SommesVerseesPeriodeCour != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_SommesVerseesPeriodeCour, out caseG)) 
                        row.O = caseG;
                }
                if (releve.H_CreditImpotRelatifCaseG != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_CreditImpotRelatifCaseG, out caseH)) 
                        row.P = caseH;
                }
                if (releve.I_RemboursementAction != null)
                {
                    double caseI;
                    if (double.TryParse(releve.I_RemboursementAction, out caseI)) 
                        row.C = caseI;
                }
                if (releve.J_CreditImpotAnnule20pc != null)
                {
                    double caseJ;
                    if (double.TryParse(releve.J_CreditImpotAnnule20pc, out caseJ)) 
                        row.S = caseJ;
                }
                if (releve.K_ActionsRemplacementNonAcquise != null)
                {
                    double caseK;
                    if (double.TryParse(releve.K_ActionsRemplacementNonAcquise, out caseK)) 
                        row.E = caseK;
                }
                if (releve.L1_ImpotSpecial1 != null)
                {
                    double caseL1;
                    if (double.TryParse(releve.L1_ImpotSpecial1, out caseL1)) 
                        row.R = caseL1;
                }
                if (releve.L2_ImpotSpecial2 != null)
                {
                    double caseL2;
                    if (double.TryParse(releve.L2_ImpotSpecial2, out caseL2)) 
                        row.VZ = caseL2;
                }
                if (releve.L3_ImpotSpecial3 != null)
                {
                    double caseL3;
                    if (double.TryParse(releve.L3_ImpotSpecial3, out caseL3)) 
                        row.KZ = caseL3;
                }
            }
        }
        /// <summary>
        /// Releve 16
        /// </summary>
        private void ConvertReleve16(ZenleRex.TDF_SOAP.Releve16[] releves, TDF.TDFDataRep dataRep)
        {
            // RL16 logs its sub-boxes and writes its main boxes to the row. G5 and G6 appear in
            // both places.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve16 releve = releves[i];
                InitEmptyRow(dataRep.RL16, i);
                TDF.TDFDataRep.QI row = (TDF.TDFDataRep.QI)dataRep.RL16.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                // All RL16 log entries use KE.K(121448) and true. Some description and detail keys
                // repeat across boxes; E1, F1, G1 and I1 share KE.K(543913), for example.
                if (releve.A1_GainCapitalSourcEtrang != null) AddLoadLog(dataRep, KE.K(121448), KE.K(542557), releve.A1_GainCapitalSourcEtrang, true, KE.K(542564), KE.K(542605));
                if (releve.A2_RevFractGainDividOrdnr_1 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(542678), releve.A2_RevFractGainDividOrdnr_1, true, KE.K(542685), KE.K(542829));
                if (releve.A3_RevFractGainDividEtrang != null) AddLoadLog(dataRep, KE.K(121448), KE.K(542979), releve.A3_RevFractGainDividEtrang, true, KE.K(542986), KE.K(543154));
                if (releve.A4_RevFractAutrGainCapital != null) AddLoadLog(dataRep, KE.K(121448), KE.K(543358), releve.A4_RevFractAutrGainCapital, true, KE.K(543365), KE.K(543472));
                if (releve.B1_PaiUniqRetrSourcEtrang != null) AddLoadLog(dataRep, KE.K(121448), KE.K(543602), releve.B1_PaiUniqRetrSourcEtrang, true, KE.K(543609), KE.K(543670));
                if (releve.D1_RentRetrSourcEtrang != null) AddLoadLog(dataRep, KE.K(121448), KE.K(543769), releve.D1_RentRetrSourcEtrang, true, KE.K(543776), KE.K(543829));
                if (releve.E1_RevFract_1 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(543906), releve.E1_RevFract_1, true, KE.K(543913), KE.K(543978));
                if (releve.F1_RevFract_2 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544055), releve.F1_RevFract_2, true, KE.K(543913), KE.K(544062));
                if (releve.G1_RevFract_3 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544141), releve.G1_RevFract_3, true, KE.K(543913), KE.K(543978));
                if (releve.G3_RevFractEntrpCdn != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544148), releve.G3_RevFractEntrpCdn, true, KE.K(544155), KE.K(544264));
                if (releve.G4_RevRetrSourcEtrang != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544339), releve.G4_RevRetrSourcEtrang, true, KE.K(544346), KE.K(544397));
                if (releve.G5_AllocRetr != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544478), releve.G5_AllocRetr, true, KE.K(544485), KE.K(544544));
                if (releve.G6_PrestDeces != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544615), releve.G6_PrestDeces, true, KE.K(544622), KE.K(544671));
                if (releve.G7_ExempPrestDeces != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544738), releve.G7_ExempPrestDeces, true, KE.K(544745), KE.K(544822));
                if (releve.G8_PaiUniqRpaBenefAutr != null) AddLoadLog(dataRep, KE.K(121448), KE.K(544887), releve.G8_PaiUniqRpaBenefAutr, true, KE.K(544894), KE.K(545124));
                if (releve.G9_RentEtalArtiste != null) AddLoadLog(dataRep, KE.K(121448), KE.K(545374), releve.G9_RentEtalArtiste, true, KE.K(545381), KE.K(545476));
                if (releve.G10_ImpotRetenRentEtalArtiste != null) AddLoadLog(dataRep, KE.K(121448), KE.K(545563), releve.G10_ImpotRetenRentEtalArtiste, true, KE.K(545572), KE.K(545720));
                if (releve.H1_BiensAgrPecheAdmi != null) AddLoadLog(dataRep, KE.K(121448), KE.K(545823), releve.H1_BiensAgrPecheAdmi, true, KE.K(545830), KE.K(545899));
                if (releve.H2_ActAdmiPme != null) AddLoadLog(dataRep, KE.K(121448), KE.K(545980), releve.H2_ActAdmiPme, true, KE.K(545987), KE.K(546074));
                if (releve.H3_RevFractGainDividOrdnr_2 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(546157), releve.H3_RevFractGainDividOrdnr_2, true, KE.K(542685), KE.K(546164));
                if (releve.I1_RevFract_4 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(546318), releve.I1_RevFract_4, true, KE.K(543913), KE.K(544264));
                if (releve.J1_CreditImpotDividCaseI1 != null) AddLoadLog(dataRep, KE.K(121448), KE.K(546325), releve.J1_CreditImpotDividCaseI1, true, KE.K(546332), KE.K(546427));
                if (releve.K1_RevFractImpotEtrangEnt != null) AddLoadLog(dataRep, KE.K(121448), KE.K(546544), releve.K1_RevFractImpotEtrangEnt, true, KE.K(546551), KE.K(546654));
                if (releve.L1_RevFractImpotEtrangAutr != null) AddLoadLog(dataRep, KE.K(121448), KE.K(546786), releve.L1_RevFractImpotEtrangAutr, true, KE.K(546793), KE.K(546904));

                double caseA;
                if (releve.A_GainCapital != null)
                {
                    if (double.TryParse(releve.A_GainCapital, out caseA)) 
                        row.N = caseA;
                }
                double caseB;
                if (releve.B_PaiementUniqueRetraite != null)
                {
                    if (double.TryParse(releve.B_PaiementUniqueRetraite, out caseB)) 
                        row.B = caseB;
                }

                double caseC1;
                if (releve.C1_MontantDivDetermine != null) {
                    if (double.TryParse(releve.C1_MontantDivDetermine, out caseC1)) 
                        row.W = caseC1;
                }

                double caseC2;
                if (releve.C2_MontantDivOrdinaire != null)
                {
                    if (double.TryParse(releve.C2_MontantDivOrdinaire, out caseC2)) 
                        row.D = caseC2;
                }

                double caseD;
                // Box D is parsed in one condition and written to P.
                if (releve.D_RenteRetraiteCreditImpot != null && double.TryParse(releve.D_RenteRetraiteCreditImpot, out caseD)) row.P = caseD;

                double caseE;
                if (releve.E_RevenuEntrpSrceEtrangere != null) {
                    if (double.TryParse(releve.E_RevenuEntrpSrceEtrangere, out caseE)) 
                        row.C = caseE;
                }

                double caseF;
                if (releve.F_RevenuPlcmtSrceEtrangere != null) {
                    if (double.TryParse(releve.F_RevenuPlcmtSrceEtrangere, out caseF)) 
                        row.S = caseF;
                }

                double caseG;
                if (releve.G_AutresRevenus != null) {
                    if (double.TryParse(releve.G_AutresRevenus, out caseG)) 
                        row.E = caseG;
                }
                
                double caseG5, caseG6;
                // R gets G5 + G6 only when both are non-null and both parse. For example, G5 =
                // "100" and G6 = "50" set R to 150. If either is missing or invalid, R is not
                // written, even when the other box holds a valid amount.
                if (releve.G5_AllocRetr != null && releve.G6_PrestDeces != null)
                {
                    if (double.TryParse(releve.G5_AllocRetr, out caseG5))
                    {
                        if (double.TryParse(releve.G6_PrestDeces, out caseG6))
                            row.R = caseG5 + caseG6;
                    }
                }

                double caseH;
                // Box H is parsed in one condition and written to KZ.
                if (releve.H_GainsCapitalDeduction != null && double.TryParse(releve.H_GainsCapitalDeduction, out caseH)) row.KZ = caseH;
                if (releve.I_MontImposDivDetermOrdi != null)
                {
                    double caseI;
                    if (double.TryParse(releve.I_MontImposDivDetermOrdi, out caseI)) 
                        row.AZ = caseI;
                }
                if (releve.J_CreditImpotDividendes != null)
                {
                    double caseJ;
                    if (double.TryParse(releve.J_CreditImpotDividendes, out caseJ)) 
                        row.MZ = caseJ;
                }
                if (releve.K_ImpotEtrangerRevEntrep != null)
                {
                    double caseK;
                    if (double.TryParse(releve.K_ImpotEtrangerRevEntrep, out caseK)) 
                        row.UZ = caseK;
                }

                if (releve.L_ImpotEtrangerRevNonEntrep != null)
                {
                    double caseL;
                    if (double.TryParse(releve.L_ImpotEtrangerRevNonEntrep, out caseL)) 
                        row.FZ = caseL;
                }
                if (releve.M_RajustPrixBaseParticipation != null)
                {
                    double caseM;
                    if (double.TryParse(releve.M_RajustPrixBaseParticipation, out caseM)) 
                        row.XZ = caseM;
                }
            }
        }
        /// <summary>
        /// Releve 19
        /// </summary>
        private void ConvertReleve19(ZenleRex.TDF_SOAP.Releve19[] releves, TDF.TDFDataRep dataRep)
        {
            // RL19 mixes amounts with one text field: F_DateFinAdmiss is stored unparsed.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve19 releve = releves[i];
                InitEmptyRow(dataRep.RL19, i);
                TDF.TDFDataRep.JI row = (TDF.TDFDataRep.JI)dataRep.RL19.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                double caseA;
                if (releve.A_PrimeTravail != null)
                {
                    if (double.TryParse(releve.A_PrimeTravail, out caseA)) 
                        row.L = caseA;
                }

                double caseB;
                if (releve.B_SupplPrimeTravail != null) {
                    if (double.TryParse(releve.B_SupplPrimeTravail, out caseB)) 
                        row.N = caseB;
                }

                double caseC;
                if (releve.C_FraisGarde != null) {
                    if (double.TryParse(releve.C_FraisGarde, out caseC)) 
                        row.B = caseC;
                }
                double caseD;
                // Box D is parsed in one condition and written to W.
                if (releve.D_MaintienDomicile != null && double.TryParse(releve.D_MaintienDomicile, out caseD)) row.W = caseD;

                if (releve.E_MontantProtege != null)
                {
                    double caseE;
                    if (double.TryParse(releve.E_MontantProtege, out caseE)) 
                        row.D = caseE;
                }
                // The date text is copied as-is into T. Its format is not checked.
                if (releve.F_DateFinAdmiss != null) row.T = releve.F_DateFinAdmiss;
                if (releve.G_TraitInfertilite != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_TraitInfertilite, out caseG)) 
                        row.O = caseG;
                }
                if (releve.H_VersAnticipeCreditImpotPersAidante != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_VersAnticipeCreditImpotPersAidante, out caseH)) 
                        row.P = caseH;
                }
            }
        }
        /// <summary>
        /// Releve 22
        /// </summary>
        private void ConvertReleve22(ZenleRex.TDF_SOAP.Releve22[] releves, TDF.TDFDataRep dataRep)
        {
            // RL22 reads only boxes A and B, into L and N.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve22 releve = releves[i];
                InitEmptyRow(dataRep.RL22, i);
                TDF.TDFDataRep.DI row = (TDF.TDFDataRep.DI)dataRep.RL22.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                if (releve.A_AssuranceInterEntr != null)
                {
                    double caseA;
                    if (double.TryParse(releve.A_AssuranceInterEntr, out caseA)) 
                        row.L = caseA;
                }
                if (releve.B_AssuranceMaladie != null)
                {
                    double caseB;
                    if (double.TryParse(releve.B_AssuranceMaladie, out caseB)) 
                        row.N = caseB;
                }
            }
        }
        /// <summary>
        /// Releve 24
        /// </summary>
        private void ConvertReleve24(ZenleRex.TDF_SOAP.Releve24[] releves, TDF.TDFDataRep dataRep)
        {
            // RL24 rows can hold up to three children, in three fixed groups of fields.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve24 releve = releves[i];
                InitEmptyRow(dataRep.RL24, i);
                TDF.TDFDataRep.TI row = (TDF.TDFDataRep.TI)dataRep.RL24.Rows[i];
                row.M = 1;
                // For RL24 the issuer name goes to Q and the nature result to L, unlike RL5 to
                // RL22.
                if (releve.NomEmetteur != null) row.Q = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.L = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.L = KE.K(27363);
                // Child 0 is read only when the array is non-empty and its first element is
                // non-null. Each of its fields is written only when present.
                if (releve.ItemsEnfants != null && releve.ItemsEnfants.Length != 0 && releve.ItemsEnfants[0] != null)
                {
                    if (releve.ItemsEnfants[0].NomEnfan != null) row.N = releve.ItemsEnfants[0].NomEnfan;
                    if (releve.ItemsEnfants[0].PrenEnfan != null) row.B = releve.ItemsEnfants[0].PrenEnfan;
                    // The birth date is stored as text, unparsed. The number of days, weeks and
                    // fees that follow are parsed as numbers.
                    if (releve.ItemsEnfants[0].A_DateNaissance != null) row.W = releve.ItemsEnfants[0].A_DateNaissance;
                    if (releve.ItemsEnfants[0].B1_NbJoursGarde != null)
                    {
                        double joursGarde1;
                        if (double.TryParse(releve.ItemsEnfants[0].B1_NbJoursGarde, out joursGarde1)) 
                            row.D = joursGarde1;
                    }

                    if (releve.ItemsEnfants[0].B2_NbSemainesPension != null)
                    {
                        double semainesPension1;
                        if (double.TryParse(releve.ItemsEnfants[0].B2_NbSemainesPension, out semainesPension1)) 
                            row.T = semainesPension1;
                    }

                    if (releve.ItemsEnfants[0].C_FraisPayes != null)
                    {
                        double fraisPayes1;
                        if (double.TryParse(releve.ItemsEnfants[0].C_FraisPayes, out fraisPayes1)) 
                            row.O = fraisPayes1;
                    }

                    if (releve.ItemsEnfants[0].D_NonCreditImpot != null)
                    {
                        double nonCreditImpot1;
                        if (double.TryParse(releve.ItemsEnfants[0].D_NonCreditImpot, out nonCreditImpot1)) 
                            row.P = nonCreditImpot1;
                    }

                    if (releve.ItemsEnfants[0].E_CreditImpot != null)
                    {
                        double creditImpot1;
                        if (double.TryParse(releve.ItemsEnfants[0].E_CreditImpot, out creditImpot1)) 
                            row.C = creditImpot1;
                    }
                }

                // Child 1 fills the second group (S, E, R, VZ, KZ, AZ, MZ, UZ). A null
                // ItemsEnfants[1] leaves that group untouched, even when child 2 is present.
                if (releve.ItemsEnfants != null && releve.ItemsEnfants.Length > 1 && releve.ItemsEnfants[1] != null)
                {
                    if (releve.ItemsEnfants[1].NomEnfan != null) row.S = releve.ItemsEnfants[1].NomEnfan;
                    if (releve.ItemsEnfants[1].PrenEnfan != null) row.E = releve.ItemsEnfants[1].PrenEnfan;
                    if (releve.ItemsEnfants[1].A_DateNaissance != null) row.R = releve.ItemsEnfants[1].A_DateNaissance;
                    if (releve.ItemsEnfants[1].B1_NbJoursGarde != null)
                    {
                        double joursGarde2;
                        if (double.TryParse(releve.ItemsEnfants[1].B1_NbJoursGarde, out joursGarde2)) 
                            row.VZ = joursGarde2;
                    }

                    if (releve.ItemsEnfants[1].B2_NbSemainesPension != null)
                    {
                        double semainesPension2;
                        if (double.TryParse(releve.ItemsEnfants[1].B2_NbSemainesPension, out semainesPension2)) 
                            row.KZ = semainesPension2;
                    }

                    if (releve.ItemsEnfants[1].C_FraisPayes != null)
                    {
                        double fraisPayes2;
                        if (double.TryParse(releve.ItemsEnfants[1].C_FraisPayes, out fraisPayes2)) 
                            row.AZ = fraisPayes2;
                    }

                    if (releve.ItemsEnfants[1].D_NonCreditImpot != null)
                    {
                        double nonCreditImpot2;
                        if (double.TryParse(releve.ItemsEnfants[1].D_NonCreditImpot, out nonCreditImpot2)) 
                            row.MZ = nonCreditImpot2;
                    }

                    if (releve.ItemsEnfants[1].E_CreditImpot != null)
                    {
                        double creditImpot2;
                        if (double.TryParse(releve.ItemsEnfants[1].E_CreditImpot, out creditImpot2)) 
                            row.UZ = creditImpot2;
                    }
                }

                // Child 2 fills the third group. Children at index 3 and beyond are never read, so
                // a slip with four children keeps only the first three.
                if (releve.ItemsEnfants != null && releve.ItemsEnfants.Length > 2 && releve.ItemsEnfants[2] != null)
                {
                    if (releve.ItemsEnfants[2].NomEnfan != null) row.FZ = releve.ItemsEnfants[2].NomEnfan;
                    if (releve.ItemsEnfants[2].PrenEnfan != null) row.XZ = releve.ItemsEnfants[2].PrenEnfan;
                    if (releve.ItemsEnfants[2].A_DateNaissance != null) row.GZ = releve.ItemsEnfants[2].A_DateNaissance;
                    if (releve.ItemsEnfants[2].B1_NbJoursGarde != null)
                    {
                        double joursGarde3;
                        if (double.TryParse(releve.ItemsEnfants[2].B1_NbJoursGarde, out joursGarde3)) 
                            row.QZ = joursGarde3;
                    }

                    if (releve.ItemsEnfants[2].B2_NbSemainesPension != null)
                    {
                        double semainesPension3;
                        if (double.TryParse(releve.ItemsEnfants[2].B2_NbSemainesPension, out semainesPension3)) 
                            row.LZ = semainesPension3;
                    }

                    if (releve.ItemsEnfants[2].C_FraisPayes != null)
                    {
                        double fraisPayes3;
                        if (double.TryParse(releve.ItemsEnfants[2].C_FraisPayes, out fraisPayes3)) 
                            row.JZ = fraisPayes3;
                    }

                    if (releve.ItemsEnfants[2].D_NonCreditImpot != null)
                    {
                        double nonCreditImpot3;
                        if (double.TryParse(releve.ItemsEnfants[2].D_NonCreditImpot, out nonCreditImpot3)) 
                            row.BZ = nonCreditImpot3;
                    }

                    if (releve.ItemsEnfants[2].E_CreditImpot != null)
                    {
                        double creditImpot3;
                        if (double.TryParse(releve.ItemsEnfants[2].E_CreditImpot, out creditImpot3)) 
                            row.WZ = creditImpot3;
                    }
                }
            }
        }
        /// <summary>
        /// Releve 25
        /// </summary>
        private void ConvertReleve25(ZenleRex.TDF_SOAP.Releve25[] releves, TDF.TDFDataRep dataRep)
        {
            // RL25 logs its sub-boxes and the plan name, then writes its main boxes to the row.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve25 releve = releves[i];
                InitEmptyRow(dataRep.RL25, i);
                TDF.TDFDataRep.II row = (TDF.TDFDataRep.II)dataRep.RL25.Rows[i];
                row.M = 1;
                if (releve.B1_GainCapitalEtranger != null) AddLoadLog(dataRep, KE.K(121475), KE.K(543602), releve.B1_GainCapitalEtranger, true, KE.K(547062), KE.K(547123));
                if (releve.C1_GainCapitalAgricolePeche != null) AddLoadLog(dataRep, KE.K(121475), KE.K(547196), releve.C1_GainCapitalAgricolePeche, true, KE.K(547203), KE.K(547326));
                if (releve.C2_GainActionPetiteEntreprise != null) AddLoadLog(dataRep, KE.K(121475), KE.K(547510), releve.C2_GainActionPetiteEntreprise, true, KE.K(547517), KE.K(547659));
                // D1 reuses box name KE.K(543769), the same one the RL16 D1 entry uses, so the two
                // log rows share that box name.
                if (releve.D1_MontantCotisationRRQ != null) AddLoadLog(dataRep, KE.K(121475), KE.K(543769), releve.D1_MontantCotisationRRQ, true, KE.K(547807), KE.K(547985));
                if (releve.D2_MontantNonCotiseRRQ != null) AddLoadLog(dataRep, KE.K(121475), KE.K(548173), releve.D2_MontantNonCotiseRRQ, true, KE.K(548180), KE.K(548338));
                if (releve.D3_RevenuEtranger != null) AddLoadLog(dataRep, KE.K(121475), KE.K(548498), releve.D3_RevenuEtranger, true, KE.K(548505), KE.K(548701));
                // The plan name is sent through AddLoadLog like an amount. If it does not parse as
                // a number, the entry gets no amount, only its box name, description and detail.
                if (releve.NomRegime != null) AddLoadLog(dataRep, KE.K(121475), KE.K(548734), releve.NomRegime, true, KE.K(548739), KE.K(548758));
                // Same layout as RL24: the issuer name goes to Q and the nature result to L.
                if (releve.NomEmetteur != null) row.Q = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.L = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.L = KE.K(27363);
                if (releve.A1_DividendeDetermine != null)
                {
                    double caseA1;
                    if (double.TryParse(releve.A1_DividendeDetermine, out caseA1)) 
                        row.N = caseA1;
                }
                
                if (releve.A2_DividendeOrdinaire != null)
                {
                    double caseA2;
                    if (double.TryParse(releve.A2_DividendeOrdinaire, out caseA2)) 
                        row.B = caseA2;
                }
                
                if (releve.B_GainCapital != null)
                {
                    double caseB;
                    if (double.TryParse(releve.B_GainCapital, out caseB)) 
                        row.T = caseB;
                }
                if (releve.C_GainCapitalExemption != null)
                {
                    double caseC;
                    if (double.TryParse(releve.C_GainCapitalExemption, out caseC)) 
                        row.O = caseC;
                }
                if (releve.D_AutreAttribution != null)
                {
                    double caseD;
                    if (double.TryParse(releve.D_AutreAttribution, out caseD)) 
                        row.P = caseD;
                }
                if (releve.E_AttributionAnnulee != null)
                {
                    double caseE;
                    if (double.TryParse(releve.E_AttributionAnnulee, out caseE)) 
                        row.R = caseE;
                }
                if (releve.F_DividendeImposable != null)
                {
                    double caseF;
                    if (double.TryParse(releve.F_DividendeImposable, out caseF)) 
                        row.VZ = caseF;
                }
                if (releve.G_CreditImpotDividende != null)
                {
                    double caseG;
                    if (double.TryParse(releve.G_CreditImpotDividende, out caseG)) 
                        row.KZ = caseG;
                }
                if (releve.H_ImpotEtrangerRevenuNonEntr != null)
                {
                    double caseH;
                    if (double.TryParse(releve.H_ImpotEtrangerRevenuNonEntr, out caseH)) 
                        row.AZ = caseH;
                }
                if (releve.I_ImpotQueRetenuSource != null)
                {
                    double caseI;
                    if (double.TryParse(releve.I_ImpotQueRetenuSource, out caseI)) 
                        row.MZ = caseI;
                }
            }
        }
        /// <summary>
        /// Releve 26
        /// </summary>
        private void ConvertReleve26(ZenleRex.TDF_SOAP.Releve26[] releves, TDF.TDFDataRep dataRep)
        {
            // RL26 reads boxes A to D, into L, N, B and W, besides the issuer and nature.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve26 releve = releves[i];
                InitEmptyRow(dataRep.RL26, i);
                TDF.TDFDataRep.YI row = (TDF.TDFDataRep.YI)dataRep.RL26.Rows[i];
                row.M = 1;
                if (releve.NomEmetteur != null) row.U = releve.NomEmetteur;
                if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(537199))) row.Q = KE.K(33599);
                else if (releve.CodeNature != null && releve.CodeNature.Contains(KE.K(165038))) row.Q = KE.K(27363);
                if (releve.A_SommeVersee != null)
                {
                    double caseA;
                    if (double.TryParse(releve.A_SommeVersee, out caseA)) 
                        row.L = caseA;
                }
                if (releve.B_CreditImpot != null)
                {
                    double caseB;
                    if (double.TryParse(releve.B_CreditImpot, out caseB)) 
                        row.N = caseB;
                }
                if (releve.C_ValeurActionsEchangees != null)
                {
                    double caseC;
                    if (double.TryParse(releve.C_ValeurActionsEchangees, out caseC)) 
                        row.B = caseC;
                }
                if (releve.D_CreditImpotEchangeActions != null)
                {
                    double caseD;
                    if (double.TryParse(releve.D_CreditImpotEchangeActions, out caseD)) 
                        row.W = caseD;
                }
            }

        }
        /// <summary>
        /// Releve 27
        /// </summary>
        private void ConvertReleve27(ZenleRex.TDF_SOAP.Releve27[] releves, TDF.TDFDataRep dataRep)
        {
            // RL27 creates no rows and never calls InitEmptyRow. Each non-null field of each
            // element becomes one LoadLogs entry under KE.K(548817).
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve27 releve = releves[i];
                if (releve.A_PaiementContractuel != null) AddLoadLog(dataRep, KE.K(548817), KE.K(274450), releve.A_PaiementContractuel, true, KE.K(548826), KE.K(548867));
                if (releve.B_Subvention != null) AddLoadLog(dataRep, KE.K(548817), KE.K(274453), releve.B_Subvention, true, KE.K(548912), KE.K(548931));
                if (releve.TypeBeneficiaire != null) AddLoadLog(dataRep, KE.K(548817), KE.K(548954), releve.TypeBeneficiaire, true, KE.K(548959), KE.K(548994));
                // NEQ and NomEmetteur go through the same amount parse as the other values. If
                // they do not parse as numbers, their entries carry no amount.
                if (releve.NEQ != null) AddLoadLog(dataRep, KE.K(548817), KE.K(549037), releve.NEQ, true, KE.K(549044), KE.K(549093));
                if (releve.NomEmetteur != null) AddLoadLog(dataRep, KE.K(548817), KE.K(271291), releve.NomEmetteur, true, KE.K(549164), KE.K(549187));
                if (releve.NbBeneficiaires != null) AddLoadLog(dataRep, KE.K(548817), KE.K(549242), releve.NbBeneficiaires, true, KE.K(549249), KE.K(549290));
            }
        }
        /// <summary>
        /// Releve 29
        /// </summary>
        private void ConvertReleve29(ZenleRex.TDF_SOAP.Releve29[] releves, TDF.TDFDataRep dataRep)
        {
            // RL29 also writes only to LoadLogs, under KE.K(549337), and creates no rows. The
            // names and other text fields go through the same amount parse as the amounts.
            for (int i = 0; i < releves.Length; i++)
            {
                ZenleRex.TDF_SOAP.Releve29 releve = releves[i];
                if (releve.A_RetributionNette != null) AddLoadLog(dataRep, KE.K(549337), KE.K(274450), releve.A_RetributionNette, true, KE.K(549346), KE.K(549379));
                if (releve.B_RetributionRTFouRI != null) AddLoadLog(dataRep, KE.K(549337), KE.K(274453), releve.B_RetributionRTFouRI, true, KE.K(549416), KE.K(549489));
                if (releve.C_CompensationFinanciere != null) AddLoadLog(dataRep, KE.K(549337), KE.K(627), releve.C_CompensationFinanciere, true, KE.K(549570), KE.K(549615));
                if (releve.D_DepenseFonctionnement != null) AddLoadLog(dataRep, KE.K(549337), KE.K(468877), releve.D_DepenseFonctionnement, true, KE.K(549668), KE.K(549705));
                if (releve.NomEmetteur != null) AddLoadLog(dataRep, KE.K(549337), KE.K(549758), releve.NomEmetteur, true, KE.K(549763), KE.K(549786));
                if (releve.NomResponsable2 != null) AddLoadLog(dataRep, KE.K(549337), KE.K(548734), releve.NomResponsable2, true, KE.K(549803), KE.K(549866));
                if (releve.PrenomResponsable2 != null) AddLoadLog(dataRep, KE.K(549337), KE.K(549917), releve.PrenomResponsable2, true, KE.K(549922), KE.K(549989));
                if (releve.NasResponsable2 != null) AddLoadLog(dataRep, KE.K(549337), KE.K(550048), releve.NasResponsable2, true, KE.K(550057), KE.K(550156));
            }

        }
        /// <summary>
        /// FeuilletT4A OAS
        /// </summary>
        private void ConvertFeuilletsT4A(ZenleRex.TDF_SOAP.FeuilletT4A[] feuillets, TDF.TDFDataRep dataRep)
        {
            // T4AOAS row i matches feuillets[i]. The feuillets are not tested for null, so each
            // element must be non-null.
            for (int i = 0; i < feuillets.Length; i++)
            {
                ZenleRex.TDF_SOAP.FeuilletT4A feuillet = feuillets[i];
                InitEmptyRow(dataRep.T4AOAS, i);
                TDF.TDFDataRep.VY row = (TDF.TDFDataRep.VY)dataRep.T4AOAS.Rows[i];
                // The federal slip rows are marked through A, as in RL1.
                row.A = 1;
                if (feuillet.C18_PensionImposable != null)
                {
                    double case18;
                    if (double.TryParse(feuillet.C18_PensionImposable, out case18)) 
                        row.L = case18;
                }
                if (feuillet.C20_PaiementRecouvre != null)
                {
                    double case20;
                    if (double.TryParse(feuillet.C20_PaiementRecouvre, out case20)) 
                        row.N = case20;
                }
                if (feuillet.C21_SupplementRevenu != null)
                {
                    double case21;
                    if (double.TryParse(feuillet.C21_SupplementRevenu, out case21)) 
                        row.B = case21;
                }
                if (feuillet.C23_ImpotQueRetenu != null)
                {
                    double case23;
                    if (double.TryParse(feuillet.C23_ImpotQueRetenu, out case23)) 
                        row.W = case23;
                }
            }
        }
        /// <summary>
        /// FeuilletT4E
        /// </summary>
        private void ConvertFeuilletsT4E(ZenleRex.TDF_SOAP.FeuilletT4E[] feuillets, TDF.TDFDataRep dataRep)
        {
            // T4E maps boxes 7 to 33 in order onto L, N, B, W, D, T, O, P, C, S, E, R, VZ and KZ.
            for (int i = 0; i < feuillets.Length; i++)
            {
                ZenleRex.TDF_SOAP.FeuilletT4E feuillet = feuillets[i];
                InitEmptyRow(dataRep.T4E, i);
                TDF.TDFDataRep.ZY row = (TDF.TDFDataRep.ZY)dataRep.T4E.Rows[i];
                row.A = 1;
                double case7;
                // Box 7 goes through the same number parse as the amounts. If it does not parse, L
                // keeps its starting value.
                if (feuillet.C7_TauxRemb != null)
                {
                    if (double.TryParse(feuillet.C7_TauxRemb, out case7)) 
                        row.L = case7;
                }

                double case14;
                if (feuillet.C14_PrestTotale != null)
                {
                    if (double.TryParse(feuillet.C14_PrestTotale, out case14)) 
                        row.N = case14;
                }
                double case15;
                if (feuillet.C15_PrestReguliere != null)
                {
                    if (double.TryParse(feuillet.C15_PrestReguliere, out case15)) 
                        row.B = case15;
                }
                double case17;
                if (feuillet.C17_PrestEmploi != null)
                {
                    if (double.TryParse(feuillet.C17_PrestEmploi, out case17)) 
                        row.W = case17;
                }
                double case18;
                if (feuillet.C18_PrestExonere != null)
                {
                    if (double.TryParse(feuillet.C18_PrestExonere, out case18)) 
                        row.D = case18;
                }
                double case20;
                if (feuillet.C20_AideFraisScolariteImposable != null)
                {
                    if (double.TryParse(feuillet.C20_AideFraisScolariteImposable, out case20)) 
                        row.T = case20;
                }
                double case21;
                if (feuillet.C21_AideFraisScolariteNonImposable != null)
                {
                    if (double.TryParse(feuillet.C21_AideFraisScolariteNonImposable, out case21)) 
                        row.O = case21;
                }
                double case22;
                if (feuillet.C22_ImpotFederalRetenu != null)
                {
                    if (double.TryParse(feuillet.C22_ImpotFederalRetenu, out case22)) 
                        row.P = case22;
                }

                double case23;
                // Box 23 is parsed in one condition and written to C.
                if (feuillet.C23_ImpotQueRetenu != null && double.TryParse(feuillet.C23_ImpotQueRetenu, out case23)) row.C = case23;

                if (feuillet.C24_ImpotRetenuNResid != null)
                {
                    double case24;
                    if (double.TryParse(feuillet.C24_ImpotRetenuNResid, out case24)) 
                        row.S = case24;
                }
                if (feuillet.C26_paiementTrop != null)
                {
                    double case26;
                    if (double.TryParse(feuillet.C26_paiementTrop, out case26)) 
                        row.E = case26;
                }
                if (feuillet.C27_AnnulationImpot != null)
                {
                    double case27;
                    if (double.TryParse(feuillet.C27_AnnulationImpot, out case27)) 
                        row.R = case27;
                }
                if (feuillet.C30_TotalRemboursements != null)
                {
                    double case30;
                    if (double.TryParse(feuillet.C30_TotalRemboursements, out case30)) 
                        row.VZ = case30;
                }
                if (feuillet.C33_MontantsVersesFondRevCons != null)
                {
                    double case33;
                    if (double.TryParse(feuillet.C33_MontantsVersesFondRevCons, out case33)) 
                        row.KZ = case33;
                }
            }
        }
        /// <summary>
        /// FeuilletRC62
        /// </summary>
        private void ConvertFeuilletsRC62(ZenleRex.TDF_SOAP.FeuilletRC62[] feuillets, TDF.TDFDataRep dataRep)
        {
            // RC62 reads boxes 10 and 12, into Q and L.
            for (int i = 0; i < feuillets.Length; i++)
            {
                ZenleRex.TDF_SOAP.FeuilletRC62 feuillet = feuillets[i];
                InitEmptyRow(dataRep.RC62, i);
                TDF.TDFDataRep.FI row = (TDF.TDFDataRep.FI)dataRep.RC62.Rows[i];
                row.A = 1;
                if (feuillet.C10_PrestationVerse != null)
                {
                    double case10;
                    if (double.TryParse(feuillet.C10_PrestationVerse, out case10)) 
                        row.Q = case10;
                }
                if (feuillet.C12_RembPrestation != null)
                {
                    double case12;
                    if (double.TryParse(feuillet.C12_RembPrestation, out case12)) 
                        row.L = case12;
                }
            }
        }

        /// <summary>
        /// AddLoadLog
        /// </summary>
        private void AddLoadLog(TDF.TDFDataRep dataRep, string formName, string boxName, string value, bool flag, string description, string detail)
        {
            // Either reuses an empty placeholder row or appends a new one, then writes the given
            // values into it. The LoadLogs table is shared by every converter in this class.
            DataRow row = null;
            // Reuses row 0 only when the table holds exactly one row and that row's KE.K(246023)
            // column is still null. An empty table, two or more rows, or a non-null value there
            // all lead to a new row being appended.
            if (dataRep.LoadLogs.Rows.Count != 1 || !dataRep.LoadLogs.Rows[0].IsNull(KE.K(246023))) {
                row = dataRep.LoadLogs.NewRow();
                // Add is called before any field is set, so the new row is already part of the
                // table while the fields below are filled in.
                dataRep.LoadLogs.Rows.Add(row);
            }
            else {
                // No new row is added, so the fields below overwrite the placeholder row in place.
                row = dataRep.LoadLogs.Rows[0];
            }
            // The cast works only if LoadLogs hands out rows of the typed MI row class, for rows
            // it creates and for the existing row alike.
            TDF.TDFDataRep.MI logRow = (TDF.TDFDataRep.MI)row;
            logRow.K = formName;
            logRow.A = boxName;
            // Text that does not parse as a number, such as a name or a date, leaves Q at its
            // starting value; the other fields are still written. A null value skips the parse.
            if (value != null)
            {
                double amount;
                if (double.TryParse(value, out amount)) 
                    logRow.Q = amount;
            }

            // Description and detail are stored as passed, including empty strings. Nothing turns
            // them into null.
            logRow.M = description;
            logRow.U = detail;
            // true maps to KE.K(27363) and false to KE.K(33599). These are the same two values the
            // nature mapping writes elsewhere, in the reverse order of its two branches.
            logRow.N = flag ? KE.K(27363) : KE.K(33599);
        }
        /// <summary>
        /// InitEmptyRow
        /// </summary>
        private void InitEmptyRow(DataTable table, int index)
        {
            // Index 0 never adds a row. The table must already hold its first row, or Rows[0]
            // throws; only the KE.K(143386) column is reset, and all other values in that row are
            // kept.
            if (index == 0)
            {
                // All other columns of row 0 keep the values they had before the import.
                table.Rows[0][KE.K(143386)] = 0;
                return;
            }

            // For index > 0 a new row is built. Rows[index] is that row only when the table held
            // exactly index rows before this call. An extra row left over from earlier would push
            // the new row past index.
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // Compares each column's type name with two fixed strings. Matching columns get
                // 0.0 or 0; the rest keep the default NewRow gives them. Accumulating fields such
                // as RL2's T and D therefore start from these zeros on appended rows.
                if (column.DataType.ToString().Equals(KE.K(234195))) row[column.ColumnName] = 0.0;
                else if (column.DataType.ToString().Equals(KE.K(234222))) row[column.ColumnName] = 0;
            }

            // The KE.K(143386) column gets the row's array index. Row 0 gets 0 above and row 2
            // gets 2, so each row records its position in the source array.
            row[KE.K(143386)] = index;
            // The row is added only after its defaults and index are set. Callers then reach it
            // through Rows[index].
            table.Rows.Add(row);
        }
    }
}
