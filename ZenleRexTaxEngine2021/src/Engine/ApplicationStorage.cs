using System;
using System.Collections.Generic;
using System.IO;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// The program's settings, kept as key/value lines in a file under the user's folder and
    /// shared by every part.
    /// </summary>
    public static class ApplicationStorage
    {
        public const string LicKey = "LicKey";
        public const string ActKey = "ActKey";

        public static TaxFormLanguage Language = TaxFormLanguage.ENGLISH;
        public static bool P;

        private static Dictionary<string, string> _props;

        public static string StorageFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenleRex"), "TaxEngine2021.settings");
            }
        }

        private static Dictionary<string, string> Props
        {
            get
            {
                if (_props == null)
                {
                    _props = new Dictionary<string, string>();
                    if (File.Exists(StorageFile))
                        foreach (string line in File.ReadAllLines(StorageFile))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                                _props[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
                        }
                }
                return _props;
            }
        }

        public static string GetProperty(string key)
        {
            string val;
            return Props.TryGetValue(key, out val) ? val : "";
        }

        public static string GetProperty(string section, string key)
        {
            return GetProperty(section + "/" + key);
        }

        public static void SetProperty(string key, string value)
        {
            Props[key] = value ?? "";
            Directory.CreateDirectory(Path.GetDirectoryName(StorageFile));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in Props)
                lines.Add(p.Key + "\t" + Uri.EscapeDataString(p.Value));
            File.WriteAllLines(StorageFile, lines.ToArray());
        }

        public static void SetProperty(string section, string key, string value)
        {
            SetProperty(section + "/" + key, value);
        }

        public static string KZ(string key)
        {
            return GetProperty(key);
        }

        public static void AZ(string key, string value)
        {
            SetProperty(key, value);
        }

        private static string Dir(string key, string fallback)
        {
            string dir = GetProperty(key);
            if (dir.Length == 0)
                dir = fallback;
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }

        public static string InstallDir
        {
            get { return Dir("InstallDir", AppDomain.CurrentDomain.BaseDirectory); }
            set { SetProperty("InstallDir", value); }
        }

        public static string TaxFileSaveDir
        {
            get { return Dir("TaxFileSaveDir", Environment.GetFolderPath(Environment.SpecialFolder.Personal)); }
            set { SetProperty("TaxFileSaveDir", value); }
        }

        public static string NetFileSaveDir
        {
            get { return Dir("NetFileSaveDir", Environment.GetFolderPath(Environment.SpecialFolder.Personal)); }
            set { SetProperty("NetFileSaveDir", value); }
        }

        /// <summary>The stored licence's id, or -1 when no licence is stored.</summary>
        public static int LicID
        {
            get
            {
                int id;
                return int.TryParse(GetProperty("LicID"), out id) ? id : -1;
            }
        }

        /// <summary>An id of this machine, from its name and processor count.</summary>
        public static string CPUId()
        {
            return ((uint)(Environment.MachineName + Environment.ProcessorCount).GetHashCode()).ToString("X8");
        }

        public static string LZ()
        {
            return CPUId();
        }

        /// <summary>True while no activation is stored: the limited licence's checks apply.</summary>
        public static bool MZ()
        {
            return GetProperty(ActKey).Length == 0;
        }

        /// <summary>True only when the stored activation is valid for this machine; verify also asks the manager for the stored serial.</summary>
        public static bool XZ(SeriousBit.Licensing.SerialsManager serials, bool verify = true)
        {
            string activation = GetProperty(ActKey);
            return GetProperty(LicKey).Length != 0 && serials.IsValid(activation) && serials.GetInfo(activation).Equals(LZ())
                && (!verify || serials.IsValid(GetProperty(LicKey)));
        }

        /// <summary>True when the serial id was already used on this machine.</summary>
        public static bool UZ(int id)
        {
            return Array.IndexOf(GetProperty("UsedIDs").Split(','), id.ToString()) >= 0;
        }

        /// <summary>Stores the count of returns started.</summary>
        public static void AK(int uses)
        {
            SetProperty("Uses", uses.ToString());
        }

        /// <summary>The count of returns started, as AK stored it (0 before any).</summary>
        public static int EZ()
        {
            int uses;
            int.TryParse(GetProperty("Uses"), out uses);
            return uses;
        }

        /// <summary>The number of files in the folder.</summary>
        public static int KK(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
        }
    }
}
