/*
 * Builds six strings by formatting one shared template with a value picked by whether
 * TaxApplication.taxFormLanguage is French. The static fields are filled once from KE.K on first
 * use of the class, but every getter re-reads the language on each access, so a language change
 * shows on the next read.
 */
namespace A
{
    public class SO
    {
        /// <summary>
        /// The instance holds no state, since every member is static.
        /// </summary>
        public SO()
        {

        }

        #region Private & Public fields
        /// <summary>
        /// Every getter uses this as the format string with one argument, so any placeholder index
        /// above zero makes string.Format throw FormatException.
        /// </summary>
        private static string Template = KE.K(618406);
        private static string NonReleaseS = KE.K(619208);
        private static string ReleaseS = KE.K(621014);
        private static string NonReleaseC = KE.K(623226);
        private static string ReleaseC = KE.K(627460);
        private static string NonReleaseR = KE.K(632496);
        private static string ReleaseR = KE.K(634082);
        private static string NonReleaseE = KE.K(635940);
        private static string ReleaseE = KE.K(639618);
        /// <summary>
        /// These four are public and writable, so reassigning one changes what O or P returns from
        /// then on.
        /// </summary>
        public static string B = KE.K(643752);
        public static string W = KE.K(647994);
        public static string D = KE.K(652912);
        public static string T = KE.K(657278);
        #endregion

        #region Properties
        public static string O
        {
            get
            {
                // French selects W, and any other language value falls back to B.
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, W);
                else return string.Format(Template, B);
            }
        }

        public static string P
        {
            get
            {
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, T);
                else return string.Format(Template, D);
            }
        }

        public static string C
        {
            get
            {
                // French picks the Release field and every other language the NonRelease one, the
                // same pairing used by S, E and R.
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, ReleaseC);
                else return string.Format(Template, NonReleaseC);
            }
        }

        public static string S
        {
            get
            {
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, ReleaseS);
                else return string.Format(Template, NonReleaseS);
            }
        }

        public static string E
        {
            get
            {
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, ReleaseE);
                else return string.Format(Template, NonReleaseE);
            }
        }

        public static string R
        {
            get
            {
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) return string.Format(Template, ReleaseR);
                else return string.Format(Template, NonReleaseR);
            }
        }
        #endregion
    }

}
