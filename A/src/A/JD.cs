/*
 * Shared WinForms helpers for drawing, button colouring, numeric key filtering and number text
 * conversion, plus a user control that holds an image list loaded from its resources. The static
 * methods keep no state of their own. L normalises separators in typed text, N builds on L to turn
 * any object into a double, and U and Q format doubles back to text, so zero and empty text stand
 * for each other. The culture-dependent choices in L and Q follow TaxApplication.taxFormLanguage
 * at call time, and W reads the registry again on every access.
 */
namespace A
{
    /// <summary>
    /// Summary description for JD.
    /// </summary>
    public class JD : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetSystemMetrics(int index);

        public JD()
        {
            //
            // Required for Windows form designer support
            //
            this.InitializeComponent();
        }
        /// <summary>
        /// Uses bounds both for the brush and for the fill, so the vertical white-to-light-sky-blue
        /// gradient spans exactly the filled area.
        /// </summary>
        public static void K(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
        {
            System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, System.Drawing.Color.White, System.Drawing.Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            graphics.FillRectangle(brush, bounds);
        }
        /// <summary>
        /// Applies the same six colours as the GlassButton overload below, mapped onto KCX's
        /// members, so both button kinds share one palette.
        /// </summary>
        public static void A(KCX button)
        {
            button.IK = System.Drawing.Color.DodgerBlue;
            button.MK = System.Drawing.Color.Blue;
            button.AK = System.Drawing.Color.Gray;
            button.PK = System.Drawing.Color.Snow;
            button.UK = System.Drawing.Color.Khaki;
            button.CK = System.Drawing.Color.FromArgb(255, 128, 0);
        }
        public static void A(Crownwood.Magic.Controls.GlassButton button)
        {
            button.AlternativeFocusBorderColor = System.Drawing.Color.DodgerBlue;
            button.ForeColor = System.Drawing.Color.Blue;
            button.BackColor = System.Drawing.Color.Gray;
            button.ShineColor = System.Drawing.Color.Snow;
            button.InnerBorderColor = System.Drawing.Color.Khaki;
            button.GlowColor = System.Drawing.Color.FromArgb(255, 128, 0);
        }
        /// <summary>
        /// Key-press filter that returns true to accept the key. Digits and control characters such
        /// as Backspace always pass. Any other character passes only when the text is non-empty,
        /// the key is '.', and the text does not already contain KE.K(652). For example, '.' on
        /// empty text gives false, and 'a' on "12" gives false.
        /// </summary>
        public static bool M(string text, char keyChar)
        {
            if (!char.IsDigit(keyChar))
            {
                if (!char.IsControl(keyChar))
                {
                    if (text.Length > 0)
                    {
                        if (keyChar.Equals('.'))
                        {
                            return text.IndexOf(KE.K(652)) == -1;
                        }
                    }
                    return false;
                }
            }
            return true;
        }
        public static string U(double value)
        {
            // Any value other than zero, including negatives and NaN, goes through the KE.K(14353)
            // format using the current culture.
            if (value != 0)
            {
                return string.Format(KE.K(14353), value);
            }
            return "";
        }
        /// <summary>
        /// Zero gives empty text. Otherwise the culture depends on whether TaxApplication.taxFormLanguage equals TaxFormLanguage.B94,
        /// and a new CultureInfo is built on every call.
        /// </summary>
        public static string Q(double value)
        {
            if (value != 0)
            {
                if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                {
                    return value.ToString(KE.K(116140), new System.Globalization.CultureInfo(KE.K(630)));
                }
                return value.ToString(KE.K(116140), new System.Globalization.CultureInfo(KE.K(530032)));
            }
            return "";
        }
        /// <summary>
        /// Only text that contains KE.K(655) is reworked, after splitting it on commas. When the
        /// second part has exactly three characters and the first part is not KE.K(116584), every
        /// KE.K(655) is removed. Otherwise, in French mode, text without KE.K(652) whose second
        /// part is shorter than three characters has KE.K(655) replaced by KE.K(652).
        /// </summary>
        public static string L(string text)
        {
            string sTemp = text;

            if (text.Contains(KE.K(655)))
            {
                string[] arrString = text.Split(',');

                // For 1,234 the second part is 234, which has three characters, so this branch is
                // taken. For 1,5 the second part is 5, so only the French branch can change the
                // text.
                if (arrString[1].Length == 3 && !arrString[0].Equals(KE.K(116584)))
                {
                    sTemp = text.Trim().Replace(KE.K(655), "");
                }
                else if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                {
                    if (!text.Contains(KE.K(652)))
                    {
                        if (arrString[1].Length < 3)
                        {
                            sTemp = text.Trim().Replace(KE.K(655), KE.K(652));
                        }
                    }
                }
            }
            // Runs for every input, whether or not the branches above changed it, and trims both
            // ends.
            sTemp = sTemp.Replace(KE.K(19719), "").Trim();
            return sTemp;
        }
        /// <summary>
        /// Null, empty text and text that fails to parse all give 0, the same as a real zero.
        /// KE.K(655) is stripped again after L because the non-matching and French paths in L can
        /// leave it in place. Parsing uses the current culture.
        /// </summary>
        public static double N(object value)
        {
            double result = 0;
            if (value == null || value.ToString().Length == 0)
            {
                return 0;
            }
            if (!double.TryParse(L(value.ToString()).Replace(KE.K(655), ""), out result))
            {
                return 0;
            }
            return result;
        }
        /// <summary>
        /// The image list is created with components as its container, so it is disposed together
        /// with this control.
        /// </summary>
        public System.Windows.Forms.ImageList B
        {
            get
            {
                return imageList;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not when called from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Not cached, so each read goes to the registry.
        /// </summary>
        public static bool W
        {
            get
            {
                return IsRegistryFlagSet();
            }
        }

        private static bool IsRegistryFlagSet()
        {
            // GetValue returns the default 0 when the value is absent and null when the key is
            // absent. Neither is an int equal to 1, so both give false.
            object value = Microsoft.Win32.Registry.GetValue(KE.K(530043), KE.K(530193), 0);
            return value is int && (int)value == 1;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JD));
            imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(KE.K(530214));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "");
            imageList.Images.SetKeyName(1, "");
            imageList.Images.SetKeyName(2, "");
            imageList.Images.SetKeyName(3, "");
            imageList.Images.SetKeyName(4, "");
            imageList.Images.SetKeyName(5, "");
            imageList.Images.SetKeyName(6, "");
            imageList.Images.SetKeyName(7, "");
            imageList.Images.SetKeyName(8, "");
            imageList.Images.SetKeyName(9, "");
            imageList.Images.SetKeyName(10, "");
            imageList.Images.SetKeyName(11, KE.K(530261));
            imageList.Images.SetKeyName(12, KE.K(530280));
            this.Name = KE.K(530299);

            this.Size = new System.Drawing.Size(307, 300);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
