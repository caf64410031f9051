/*
 * Checks that the database reached through a driver fits this program, and throws an Exception
 * with a user-facing message at the first failed check. The checks run in a fixed order: a missing
 * database entry (major version -1), then the exact major.minor pair, then the product type. The
 * product type check compares only the last character of the driver's ProductType with the decimal
 * value of the expected ProductVersionType. If every check passes, the method returns without a
 * result.
 */
using System;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// This class contains the schema version for TaxEngine.
    /// The version is checked against the version stored in the database.
    /// </summary>
    public static class SchemaVersion
    {
        /// <summary>
        /// MajorVersion and MinorVersion are public and writable; VersionCheck needs both to equal
        /// the driver's values exactly.
        /// </summary>
        public static int MajorVersion = 12;

        public static int MinorVersion = 0;

        /// <summary>
        /// The driver must not be null, because its properties are read before any try block.
        /// </summary>
        public static void VersionCheck(DbDriverInterface driver, ProductVersionType expectedType)
        {
            // default condition: we don't have a database entry or a valid database.
            if (driver.MajorVersion == -1)
            {
                // The message is in English only when taxFormLanguage is English; any other
                // language value gets the French text.
                throw new Exception(
                    (TaxApplication.taxFormLanguage == CommonValues.Language.English) ?
                        "You must first do a /new session to initialize a data session." :
                        "Vous devez d'abord effectuer une nouvelle session pour initialiser une session de données.");
            }

            // Example: a database at 12.1 against an expected 12.0 fails here, even though the
            // major versions agree.
            if (driver.MajorVersion != MajorVersion || driver.MinorVersion != MinorVersion)
            {
                // Both strings start with three spaces, e.g. "   12.1".
                string dbversion = String.Format("   {0}.{1}", driver.MajorVersion, driver.MinorVersion);
                string expected = String.Format("   {0}.{1}", MajorVersion, MinorVersion);

                throw new Exception("Database version: "
                                         + dbversion
                                         + ", does not match expected version: "
                                         + expected
                                         + ".\nYou should backup your data and reinitalize the database or do an upgrade.");
            }

            // check the database product type too.
            string em = "";

            // An empty ProductType makes Substring start at -1 and throw, and a null one throws on
            // Length; the catch handles both.
            try
            {
                string val = driver.ProductType;
                // Example: a stored value "AB3" gives "3", which passes only when expectedType is
                // 3. A single character can only equal the strings for values 0 through 9.
                string stat = val.Substring(val.Length - 1, 1);
                string compare = Convert.ToString((int) expectedType);
                if (!stat.Equals(compare))
                {
                    // A stored type 2 gets this message whatever type was expected.
                    if (stat.Equals(Convert.ToString(2)))
                    {
                        em = "You cannot open a Net2File session in the the command line program. "
                             + "Please close any open sessions and start over with the command "
                             + "line program in Spiral version\nTax_engine_ws, or in the GUI program "
                             + "(using both programs at the same time is not supported).";
                    }
                    else if (expectedType == ProductVersionType.self)
                    {
                        em = "The database schema is not compatible for you to open a self-service session.\n"
                             + "Please use the command line program to run the requests.";
                    }
                    else
                    {
                        em = "Database schema is not compatible with program. Please make sure you "
                             + "do not have another command prompt (say Tax_engine_ws or other program) "
                             + "with open sessions that need to be saved, and then do a /new session to "
                             + "initialize a different type of session and database.";
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading or slicing the key ends with this single message.
                if (em.Length == 0) // nothing to report yet
                    em = "Unable to check product type because of invalid database key value.";
            }

            // A non-empty message means a product type mismatch or an unreadable key.
            if (em.Length > 0)
                throw new Exception(em);
        }
    }
}
