/*
 * Loads a set of XML schemas from embedded resources and checks one row of the T1135 table,
 * together with its related worksheet fields and detail tables, returning every problem found as a
 * list of messages. EO is the entry point: it reads row N of R.IP.T1135 and runs a fixed series of
 * checks. Its branches depend on the two selector fields D and V. The private helpers check
 * sections one line at a time, reading amounts, descriptions and country codes through LWK, HWK
 * and JEK or directly from the matching DataTable. PBK is a separate rounding helper.
 */
using System;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Collections.Specialized;
using ZenleRex.TaxEngine2021.TaxDataRep;

namespace A
{
    public abstract partial class ODP : LRT
    {
        /// <summary>
        /// Each get builds a new XmlSchemaSet from five manifest resources, named by the ODP.VTK
        /// prefix plus an ENT.P suffix. Passing null as the namespace makes Add take the target
        /// namespace declared inside each schema, and the set is not compiled here.
        /// </summary>
        public static XmlSchemaSet OPK
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                XmlSchemaSet schemas = new XmlSchemaSet();

                XmlTextReader reader = new XmlTextReader(assembly.GetManifestResourceStream(ODP.VTK + ENT.P(1725))); XmlSchema firstSchema = schemas.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(ODP.VTK + ENT.P(1812)));  schemas.Add(null, reader);
                reader = new XmlTextReader(assembly.GetManifestResourceStream(ODP.VTK + ENT.P(1875))); XmlSchema thirdSchema = schemas.Add(null, reader);

                reader = new XmlTextReader(assembly.GetManifestResourceStream(ODP.VTK + ENT.P(1932))); schemas.Add(null, reader);
                reader = new XmlTextReader(assembly.GetManifestResourceStream(ODP.VTK + ENT.P(1985))); XmlSchema fifthSchema = schemas.Add(null, reader);

                return schemas;
            }
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so the caller gets all
        /// messages for row N at once; an empty collection means the row passed.
        /// </summary>
        public StringCollection EO()
        {
            StringCollection errors = new StringCollection();

            LMU row = R.IP.T1135.Rows[N] as LMU;

            // Since && binds tighter than ||, this adds the message when T is flagged by KG() or
            // when T matches neither accepted code.
            if (row.KG() || !row.T.Equals(ENT.P(545)) && !row.T.Equals(ENT.P(548)))
                errors.Add(MET.E(QET.T1135_IndCodeNotSet));

            if (!row.KG())
            {
                if(row.T.Equals(ENT.P(548)))
                {
                    if(MWK || (!YK.ET() && YK.UL.Equals(ENT.P(818))))
                        errors.Add(MET.E(QET.IdCode2SelfEmpl));
                }
            }


            // D and V each must hold one of the same two values, ENT.P(2010) or ENT.P(2013), and
            // each gets its own message when it does not.
            if (row.EG() || (!row.D.Equals(ENT.P(2010)) && !row.D.Equals(ENT.P(2013))))
                errors.Add(MET.E(QET.T1135_AorB_notSet));

            if (row.GG() || (!row.V.Equals(ENT.P(2010)) && !row.V.Equals(ENT.P(2013))))
                errors.Add(MET.E(QET.T1135_AorB_notSet2));

            // Choosing the second value for D forces the second value for V as well; D on the
            // first value puts no limit on V.
            if (!row.GG() && !row.EG() && row.D.Equals(ENT.P(2013)) && !row.V.Equals(ENT.P(2013)))
                errors.Add(MET.E(QET.T1135_AorB_notSet3));

            // First-value branch: if any of the seven fields CK through FE fails WWK, only a BWK
            // check on KK is made; if all seven pass WWK, the detailed checks below run.
            if (!row.GG() && row.V.Equals(ENT.P(2010)))
            {
                if (!WWK(row.CK) || !WWK(row.KH) || !WWK(row.BP) || !WWK(row.GB) || !WWK(row.OU) || !WWK(row.DW) || !WWK(row.FE))
                {
                    if (BWK(row.KK))
                        errors.Add(MET.E(QET.T1135_A_B_Filled));
                }
                else
                {
                    if ((row.EI() || WWK(row.KK)) && (row.GI() || !row.HK.StartsWith(ENT.P(1052))))
                        errors.Add(MET.E(QET.T1135_A_Income));

                    if ((row.VI() || WWK(row.PK)) && (row.JI() || !row.BK.StartsWith(ENT.P(1052))))
                        errors.Add(MET.E(QET.T1135_A_GorP));

                    // The limit is strict, so a KK of exactly 250000 passes and 250000.01 fails.
                    if (row.KK > 250000)
                        errors.Add(MET.E(QET.T1135_A_IncomeGT250K));

                    // The message is raised only when all seven pairs hold, so a single field
                    // among A, Z, R, N, Q, S and M that passes its flag check and starts with the
                    // ENT.P(1052) prefix is enough to avoid it.
                    if((row.VG() || !row.A.StartsWith(ENT.P(1052))) && (row.JG() || !row.Z.StartsWith(ENT.P(1052)))
                        && (row.RG() || !row.R.StartsWith(ENT.P(1052))) && (row.NG() || !row.N.StartsWith(ENT.P(1052)))
                        && (row.SG() || !row.Q.StartsWith(ENT.P(1052))) && (row.CG() || !row.S.StartsWith(ENT.P(1052)))
                        && (row.YI() || !row.M.StartsWith(ENT.P(1052))))
                        errors.Add(MET.E(QET.T1135_A_TypeProperty));

                    // Fails only when none of C, O and YK is an unflagged three-character code;
                    // for example, C empty, O of length 3 and YK empty passes here and goes on to
                    // the per-code ABK checks.
                    if ((row.HI() || row.C.Length != 3) && (row.BI() || row.O.Length != 3) && (row.TI() || row.YK.Length != 3))
                        errors.Add(MET.E(QET.T1135_A_CountryCode));
                    else
                    {
                        if (!row.HI() && row.C.Length != 0)
                        {
                            if (!ABK(row.C, true))
                                errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2010), row.C));
                        }

                        if (!row.BI() && row.O.Length != 0)
                        {
                            if (!ABK(row.O, true))
                                errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2010), row.O));
                        }

                        if (!row.TI() && row.YK.Length != 0)
                        {
                            if (!ABK(row.YK, true))
                                errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2010), row.YK));
                        }
                    }
                }
            }

            // Second-value branch: at least one of the fourteen fields must fail WWK, KK and PK
            // must not pass BWK, and all seven sections must be complete with valid country codes.
            if (!row.GG() && row.V.Equals(ENT.P(2013)))
            {
                if (WWK(row.CK) && WWK(row.KH) && WWK(row.BP) && WWK(row.GB) && WWK(row.OU) && WWK(row.DW)
                    && WWK(row.FE) && WWK(row.BL) && WWK(row.IH) && WWK(row.JP) && WWK(row.CB)  
                    && WWK(row.VT) && WWK(row.NW) && WWK(row.HD))         
                    {
                        errors.Add(MET.E(QET.T1135_B_Not_Filled));
                    }

                if (BWK(row.KK) || BWK(row.PK))
                    errors.Add(MET.E(QET.T1135_B_A_Filled));

                // Each section is checked twice: once on the worksheet by KBK(string), and once on
                // its detail table by KBK(DataTable, n), where n (3, 4 or 5) is how many amount
                // columns that table is checked for.
                if (!KBK(ENT.P(2016)) || !KBK(R.IP.T1135_AT1, 3))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(545)));
                if (!KBK(ENT.P(2021)) || !KBK(R.IP.T1135_AT2, 4))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(548)));
                if (!KBK(ENT.P(2026)) || !KBK(R.IP.T1135_AT3, 4))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(551)));
                if (!KBK(ENT.P(2031)) || !KBK(R.IP.T1135_AT4, 5))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(2036)));
                if (!KBK(ENT.P(2039)) || !KBK(R.IP.T1135_AT5, 4))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(2044)));
                if (!KBK(ENT.P(2047)) || !KBK(R.IP.T1135_AT6, 4))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(2052)));
                if (!KBK(ENT.P(2055)) || !KBK(R.IP.T1135_AT7, 4))
                    errors.Add(MET.D(QET.T1135_B_IncompleteLine, ENT.P(2060)));

                // LBK resets this to an empty string before each scan, so only the code returned
                // by the latest failing call is reported.
                string invalidCode = "";

                // Together with the ENT.P(2039) call below, this is one of the only two sections
                // checked with strict set to false; the other five use the default of true.
                if (!LBK(ENT.P(2016), out invalidCode, false))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2063), invalidCode));

                if (!LBK(ENT.P(2021), out invalidCode))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2070), invalidCode));

                if (!LBK(ENT.P(2026), out invalidCode))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2077), invalidCode));
                if (!LBK(ENT.P(2031), out invalidCode))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2084), invalidCode));

                if (!LBK(ENT.P(2039), out invalidCode, false))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2091), invalidCode));
                if (!LBK(ENT.P(2047), out invalidCode))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2098), invalidCode));
                if (!LBK(ENT.P(2055), out invalidCode))
                    errors.Add(MET.V(QET.T1135_InvalidCountryCode, ENT.P(2105), invalidCode));
            }

            // A certification name is required in both branches; it must not be flagged by YPK()
            // and must be non-empty.
            if (row.YPK() || row.DD.Length == 0)
                errors.Add(MET.E(QET.T1135_CertNameRequire));

            return errors;
        }

        /// <summary>
        /// Returns false for an unmarked section. For a marked one, it returns true when the line
        /// has a description, or else only when it has a country code; for example, a marked
        /// section whose description and code are both empty gives false.
        /// </summary>
        bool YBK(string section, string line)
        {
            if (!JEK(R.IP.T1135, section + ENT.P(2112)))
                return false;

            string description = HWK(ENT.P(2119), section + ENT.P(2130) + line);
            string countryCode = HWK(ENT.P(2119), section + ENT.P(2137) + line);

            if (description.Length == 0)
                return countryCode.Length != 0;

            return true;
        }

        private bool KBK(string section)
        {
            int lastColumn = 6;
            int lineCount = 4;

            if (section.Equals(ENT.P(2016)))
                lastColumn = 5;

            if (section.Equals(ENT.P(2031)))
                lastColumn = 7;

            bool isMarked = JEK(R.IP.T1135, section + ENT.P(2112));

            for (int line = 1; line <= lineCount; line++)
            {
                bool hasAmount = false;

                for (int column = 3; column <= lastColumn; column++)
                {
                    if ((int)LWK(R.IP.T1135, section + string.Format(ENT.P(2144), column, line)) != 0)
                    { hasAmount = true; break; }
                }

                string description = HWK(ENT.P(2119), section + ENT.P(2130) + Convert.ToString(line));
                string countryCode = HWK(ENT.P(2119), section + ENT.P(2137) + Convert.ToString(line));

                // A line with any nonzero amount needs both a description and a country code.
                if (hasAmount)
                {
                    if (description.Length == 0 || countryCode.Length == 0)
                        return false;
                }

                // A line with no amount in an unmarked section must be left fully blank; in a
                // marked section, a line with no amount passes whatever its text.
                if (!hasAmount && !isMarked)
                {
                    if (description.Length == 0 && countryCode.Length == 0)
                        continue;

                    return false;
                }
            }

            return true;
        }

        bool LBK(string section, out string invalidCode, bool strict = true)
        {
            invalidCode = "";
            for (int line = 1; line <= 4; line++)
            {
                string countryCode = HWK(ENT.P(2119), section + ENT.P(2137) + Convert.ToString(line));

                if (!ABK(countryCode, strict))
                { invalidCode = countryCode; return false; }
            }

            return true;
        }

        /// <summary>
        /// Uses the same column range as KBK(string) for one line, and reports true only when that
        /// line has an amount and at least a description or a country code.
        /// </summary>
        bool HBK(string section, int line)
        {

            int lastColumn = 6;
            if (section.Equals(ENT.P(2016)))
                lastColumn = 5;
            else if (section.Equals(ENT.P(2031)))
                lastColumn = 7;

            JEK(R.IP.T1135, section + ENT.P(2112));

            bool hasAmount = false;

            for (int column = 3; column <= lastColumn; column++)
            {
                if ((int)LWK(R.IP.T1135, section + string.Format(ENT.P(2144), column, line)) != 0)
                { hasAmount = true; break; }
            }

            string description = HWK(ENT.P(2119), section + ENT.P(2130) + Convert.ToString(line));
            string countryCode = HWK(ENT.P(2119), section + ENT.P(2137) + Convert.ToString(line));

            return hasAmount && (description.Length != 0 || countryCode.Length != 0);
        }


        /// <summary>
        /// Row-level form of the section check. Its columns are named through ENT.P instead of
        /// built by column and line, and, unlike the worksheet version, it allows no marked-section
        /// exception. A table with no rows passes.
        /// </summary>
        bool KBK(DataTable table, int columnCount)
        {
            foreach (DataRow dataRow in table.Rows)
            {
                // The direct (double) cast unboxes the cell, so these columns must store double
                // values; a null cell counts as no amount.
                bool hasAmount = dataRow.IsNull(ENT.P(2161)) ? false : UWK((double)dataRow[ENT.P(2161)]);
                hasAmount = hasAmount ? true : dataRow.IsNull(ENT.P(2170)) ? false : UWK((double)dataRow[ENT.P(2170)]);
                hasAmount = hasAmount ? true : dataRow.IsNull(ENT.P(2179)) ? false : UWK((double)dataRow[ENT.P(2179)]);
                // The fourth amount column is read only when columnCount is at least 4, and the
                // fifth only when it is at least 5; for example, the T1135_AT1 check passes 3 and
                // reads just the first three.
                hasAmount = hasAmount ? true : columnCount < 4 ? false : dataRow.IsNull(ENT.P(2188)) ? false : UWK((double)dataRow[ENT.P(2188)]);
                hasAmount = hasAmount ? true : columnCount < 5 ? false : dataRow.IsNull(ENT.P(2197)) ? false : UWK((double)dataRow[ENT.P(2197)]);

                string description = "";
                string countryCode = "";

                if (!dataRow.IsNull(ENT.P(2206)))
                    description = dataRow[ENT.P(2206)].ToString();

                if (!dataRow.IsNull(ENT.P(2215)))
                    countryCode = dataRow[ENT.P(2215)].ToString();

                if (hasAmount)
                {
                    if (description.Length == 0 || countryCode.Length == 0)
                        return false;
                }

                // Without an amount, the row must have neither a description nor a country code.
                if (!hasAmount)
                {
                    if (description.Length != 0 || countryCode.Length != 0)
                        return false;
                }

                // This single country code value is rejected only in tables whose name ends with
                // ENT.P(545) or ENT.P(2044).
                if (countryCode.Equals(ENT.P(2224)) && ((table.TableName.EndsWith(ENT.P(545))) || (table.TableName.EndsWith(ENT.P(2044)))))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Rounds half away from zero before truncating to int, so 2.5 gives "3", -2.5 gives "-3"
        /// and 2.4 gives "2".
        /// </summary>
        string PBK(double value)
        {
            return Convert.ToString((int)Math.Round(value, MidpointRounding.AwayFromZero));
        }
    }
}
