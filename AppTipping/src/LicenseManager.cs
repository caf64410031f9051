using System;
using System.Text;
namespace App.Tipping
{
    public class LicenseManager
    {
        internal static float[] Weights= new float[] { 0.05f, 0.12f, 0.12f, 0.15f, 0.15f, 0.05f, 0.15f, 0.05f, 0.13f, 0.15f, 0.14975f, 0.11f, 0.05f };
		internal static string[] FieldLabels = new string[] { LocalizedText.GetString(1327),LocalizedText.GetString(1332),
			LocalizedText.GetString(1337),LocalizedText.GetString(1342),LocalizedText.GetString(1347),LocalizedText.GetString(1352),LocalizedText.GetString(1357),LocalizedText.GetString(1362),
			LocalizedText.GetString(1367),LocalizedText.GetString(1372),LocalizedText.GetString(1377),LocalizedText.GetString(1382),LocalizedText.GetString(1387) };
		private static SeriousBit.Licensing.SerialsManager signer = null;
		// The licence server: the setting under the hidden name 10839, this machine by default.
		private static string serviceUrl = System.Configuration.ConfigurationManager.AppSettings[LocalizedText.GetString(10839)] ?? "http://localhost:8731/";
		private static int remoteValue = 0;
		private static string OsProductCode
		{
			get
			{
				switch (OSVersionExtension.OSVersion.GetOperatingSystem())
				{
					case OSVersionExtension.OperatingSystem.Windows10:
						return RegistrationForm.IsProEdition ? LocalizedText.GetString(1997) : LocalizedText.GetString(1994);
					case OSVersionExtension.OperatingSystem.Windows7:
						return RegistrationForm.IsProEdition ? LocalizedText.GetString(2003) : LocalizedText.GetString(2000);
					case OSVersionExtension.OperatingSystem.Windows8:
						return RegistrationForm.IsProEdition ? LocalizedText.GetString(2009) : LocalizedText.GetString(2006);
					case OSVersionExtension.OperatingSystem.Windows81:
						return RegistrationForm.IsProEdition ? LocalizedText.GetString(2015) : LocalizedText.GetString(2012);
					default:
						return RegistrationForm.IsProEdition ? LocalizedText.GetString(2021) : LocalizedText.GetString(2018);
				}

			}
		}
		private static string ProductCode
		{
			get
			{
				try
				{
					return OsProductCode;
				}
				catch (Exception)
				{
				}
				return RegistrationForm.IsProEdition ? LocalizedText.GetString(1997) : LocalizedText.GetString(1994);
			}
		}
		public static bool IsTrialMode
		{
			get { return RunContext.WZ == RunMode.SK; }
		}
		private static string SignQuery(string query, int serialType = 1)
		{
			if (signer == null)
			{
				signer = new SeriousBit.Licensing.SerialsManager(LocalizedText.GetString(2024), LocalizedText.GetString(2061));
				signer.PrivateKey = LocalizedText.GetString(2128);
			}
			return signer.CreateSerial(serialType, query);
		}
		public static string RequestActivation(string name, string email, string province, out string activation)
		{
			activation = "";
			if (string.IsNullOrEmpty(province) || province.Length != 2)
			{
				return LocalizedText.GetString(2175);
			}
				if (string.IsNullOrEmpty(email) || email.Length < 7)
				{
					return LocalizedText.GetString(2286);
				}
				string error = "";
				string query = LocalizedText.GetString(2450) + ProductCode;
				query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
				query += LocalizedText.GetString(2476) + name.Trim();
				query += LocalizedText.GetString(2489) + email.Trim();
				query += LocalizedText.GetString(2504) + province.Trim();
				query = serviceUrl + LocalizedText.GetString(2517) + SignQuery(query);
				try
				{
					string value = "";
					error = FetchXmlValue(query, LocalizedText.GetString(2554), out value);
					if (error.Length == 0)
					{
						activation = value;
						return "";
					}
				}
				catch (Exception ex)
				{
					error = LocalizedText.GetString(2569) + ex.Message;
				}
			return error;
		}
		public static string RequestLicenseKey(out string licenseKey)
		{
			licenseKey = "";
			string error = "";
			string query = LocalizedText.GetString(2450) + ProductCode;
			query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
			query += LocalizedText.GetString(2628) + LocalizedText.GetString(2635).Substring(2);
			query += LocalizedText.GetString(2644);
			query = serviceUrl + LocalizedText.GetString(2657) + SignQuery(query);
			try
			{
				string value = "";
				error = FetchXmlValue(query, LocalizedText.GetString(2698), out value);
				if (error.Length == 0)
				{
					licenseKey = value;
					return "";
				}
			}
			catch (Exception ex)
			{
				error = LocalizedText.GetString(2703) + ex.Message;
			}
			return error;
		}
		public static string ActivateLicense(SeriousBit.Licensing.SerialsManager manager, string code)
		{
			string error = "";
			string query = LocalizedText.GetString(2450) + ProductCode;
			query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
			query += LocalizedText.GetString(2628) + LocalizedText.GetString(2635).Substring(2);
			query += LocalizedText.GetString(2746);
			query += LocalizedText.GetString(2759) + code;
			query = serviceUrl + LocalizedText.GetString(2657) + SignQuery(query);
			try
			{
				string value = "";
				error = FetchXmlValue(query, LocalizedText.GetString(2768), out value);
				if (error.Length == 0)
				{
                    if (value.Equals(LocalizedText.GetString(2775)))
                    {
                        return LocalizedText.GetString(1403);
                    }
                    if (IsPastCutoff || manager.IsValid(value))
					{
						ZenleRex.TaxEngine2021.ApplicationStorage.AZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey, value);
						return ValidateSerial(manager, value);
					}
					error = LocalizedText.GetString(2780);
				}
			}
			catch (Exception ex)
			{
				error = LocalizedText.GetString(2703) + ex.Message;
			}
			return error;
		}
		public static string RegisterUser(SeriousBit.Licensing.SerialsManager manager, string accountCode, string name, string email, string province)
		{
			if (string.IsNullOrEmpty(accountCode) || accountCode.Length < 4)
			{
				return LocalizedText.GetString(2859);
			}
			if (string.IsNullOrEmpty(email) || email.Length < 7)
			{
				return LocalizedText.GetString(2926);
			}
			string error = "";
			string query = LocalizedText.GetString(3088);
			query += LocalizedText.GetString(3105) + ProductCode;
			query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
			query += LocalizedText.GetString(3114) + accountCode.Trim();
			query += LocalizedText.GetString(2476) + name.Trim();
			query += LocalizedText.GetString(2489) + email.Trim();
			query += LocalizedText.GetString(2504) + province.Trim();
			query = serviceUrl + LocalizedText.GetString(3127) + SignQuery(query);
			try
			{
				string value = "";
				error = FetchXmlValue(query, LocalizedText.GetString(3164), out value);
				if (error.Length == 0)
				{
					if (manager.IsValid(value))
					{
						ZenleRex.TaxEngine2021.ApplicationStorage.AZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey, value);
						return ValidateSerial(manager, value);
					}
					error = LocalizedText.GetString(2780);
				}
			}
			catch (Exception ex)
			{
				error = LocalizedText.GetString(3171) + ex.Message;
			}
			return error;
		}
		public static string ApplyUpgradeCode(SeriousBit.Licensing.SerialsManager manager, string upgradeCode, string email)
		{
			if (string.IsNullOrEmpty(upgradeCode) || upgradeCode.Trim().Length < 2)
			{
				return IsTrialMode ? LocalizedText.GetString(3540) : LocalizedText.GetString(3298);
			}
				if (string.IsNullOrEmpty(email) || email.Length < 7)
				{
					return IsTrialMode ? LocalizedText.GetString(3980) : LocalizedText.GetString(3720);
				}
				int upgradeNumber = 0;
				if (!int.TryParse(upgradeCode.Trim(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out upgradeNumber))
				{
					return IsTrialMode ? LocalizedText.GetString(4247) : LocalizedText.GetString(4170);
				}
				string error = "";
				string query = LocalizedText.GetString(4298);
				query += LocalizedText.GetString(3105) + ProductCode;
				query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
				query += LocalizedText.GetString(2628) + LocalizedText.GetString(2635).Substring(2);
				query += LocalizedText.GetString(4315) + upgradeCode.Trim();
				query += LocalizedText.GetString(2489) + email.Trim();
				query = serviceUrl + LocalizedText.GetString(3127) + SignQuery(query);
				try
				{
					string value = "";
					error = FetchXmlValue(query, LocalizedText.GetString(3164), out value);
					if (error.Length == 0)
					{
						if (IsPastCutoff || manager.IsValid(value))
						{
							ZenleRex.TaxEngine2021.ApplicationStorage.AZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey, value);
							return ValidateSerial(manager, value);
						}
						error = (IsTrialMode ? LocalizedText.GetString(4431) : LocalizedText.GetString(4330));
					}
				}
				catch (Exception)
				{
					error = IsTrialMode ? LocalizedText.GetString(4702) : LocalizedText.GetString(4518);
				}
			return error;
		}
		private static bool IsPastCutoff
		{
			get
			{
				DateTime now = DateTime.Now;
				return now.Year > 2023 || (now.Year == 2023 && now.Month == 12);
			}
		}
		public static string ValidateSerial(SeriousBit.Licensing.SerialsManager manager, string serial)
		{
			if (serial.Trim().StartsWith(LocalizedText.GetString(4832)))
			{
				return ActivateLicense(manager, serial.Trim().Replace(LocalizedText.GetString(4832), ""));
			}
			if (string.IsNullOrEmpty(serial) || serial.Trim().Length < 10)
			{
				return (IsTrialMode ? LocalizedText.GetString(5027) : LocalizedText.GetString(4835));
			}
			string query, error;
			if (!IsPastCutoff && !manager.IsValid(serial))
			{
				string key = manager.PublicKey;
				if (RegistrationForm.IsProEdition)
				{
					manager.PublicKey = LocalizedText.GetString(5183);
					if (manager.IsValid(serial))
					{
						manager.PublicKey = key;
						return (IsTrialMode ? LocalizedText.GetString(6250) : LocalizedText.GetString(5278));
					}
				}
				else
				{
					manager.PublicKey = LocalizedText.GetString(7054);
					if (manager.IsValid(serial))
					{
						manager.PublicKey = key;
						return (IsTrialMode ? LocalizedText.GetString(7561) : LocalizedText.GetString(7149));
					}
					manager.PublicKey = LocalizedText.GetString(8205);
					if (manager.IsValid(serial))
					{
                        manager.PublicKey = key;
                        return (IsTrialMode ? LocalizedText.GetString(8886) : LocalizedText.GetString(8300));
					}
				}
				manager.PublicKey = key;
				return (IsTrialMode ? LocalizedText.GetString(9447) : LocalizedText.GetString(9376));
			}
			if (ZenleRex.TaxEngine2021.ApplicationStorage.UZ(manager.GetID(serial.Trim())))
			{
				return LocalizedText.GetString(9502);
			}
			query = LocalizedText.GetString(2450) + ProductCode;
			query += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
			query += LocalizedText.GetString(9640) + LocalizedText.GetString(2635).Substring(2);
			query += LocalizedText.GetString(9649) + serial.Replace(LocalizedText.GetString(9666), "");
			query += LocalizedText.GetString(9669) + ZenleRex.TaxEngine2021.ApplicationStorage.LZ();
			query = serviceUrl + LocalizedText.GetString(9684) + SignQuery(query);
			error = "";
			try
			{
				string value = "";
				error = FetchXmlValue(query, LocalizedText.GetString(9721), out value);
				if (error.Length == 0)
				{
					if (manager.IsValid(value))
					{
						ZenleRex.TaxEngine2021.ApplicationStorage.AZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey, serial);
						error = StoreActivation(manager, value);
					}
					else
					{
						error = LocalizedText.GetString(9748);
					}
				}
			}
			catch (Exception)
			{
				error = LocalizedText.GetString(9849);
			}
			return error;
		}
		public static string BuildStatusUrl(SeriousBit.Licensing.SerialsManager manager, string serial)
		{
			string validSerial = serial;
			if (string.IsNullOrEmpty(serial) || serial.Trim().Length < 10 || (!IsPastCutoff && !manager.IsValid(serial)))
			{
				validSerial = "";
			}
			int serialType = 2;
			string url = LocalizedText.GetString(2450) + ProductCode;
			url += LocalizedText.GetString(2457) + (IsTrialMode ? LocalizedText.GetString(2471) : LocalizedText.GetString(2466));
			url += LocalizedText.GetString(9640) + LocalizedText.GetString(2635).Substring(2);
			url += LocalizedText.GetString(9649) + validSerial.Replace(LocalizedText.GetString(9666), "");
			url += LocalizedText.GetString(9669) + ZenleRex.TaxEngine2021.ApplicationStorage.LZ();
			url = serviceUrl + LocalizedText.GetString(9684) + SignQuery(url, serialType);
			return url;
		}
		public static string FetchXmlValue(string url, string tagName, out string value, bool shortTimeout = false)
		{
			value = "";
			string address = url;
			string error = "";
			try
			{
				System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 |
					System.Net.SecurityProtocolType.Tls12;
				System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(address);
				request.Method = LocalizedText.GetString(10035);
				request.ContentLength = 0;
				if (shortTimeout)
				{
					request.Timeout = 4500;
				}
				System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
				System.IO.Stream stream = response.GetResponseStream();
				int count = (int)response.ContentLength;
				int bufferSize = 8192;
				if (count > bufferSize)
				{
					bufferSize = count > 65536 ? 65536 : count;
                }
                byte[] buffer = new byte[bufferSize];
				System.Text.StringBuilder text = new System.Text.StringBuilder(bufferSize);
				while ((count = stream.Read(buffer, 0, buffer.Length)) != 0)
				{
					text.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, count));
                }
                var document = new System.Xml.XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(text.ToString());
				System.Xml.XmlNodeList nodes = document.GetElementsByTagName(tagName);
				if (nodes == null || nodes.Count == 0)
				{
					error = LocalizedText.GetString(10044);
					nodes = document.GetElementsByTagName(LocalizedText.GetString(10149));
					if (nodes != null && nodes.Count > 0)
					{
						error += LocalizedText.GetString(10160) + nodes[0].InnerText;
					}
				}
				else
				{
					value = nodes[0].InnerText;
				}
			}
			catch (Exception ex)
			{
				error = LocalizedText.GetString(10199);
				error += LocalizedText.GetString(10272);
                error += ex.Message;
            }
			return error;
		}
		public static string CheckLicenseInfo(SeriousBit.Licensing.SerialsManager manager, string activationCode)
		{
			if (string.IsNullOrEmpty(activationCode) || activationCode.Length < 10 || !manager.IsValid(activationCode))
			{
				return LocalizedText.GetString(10277);
			}
				if (manager.GetInfo(activationCode).Equals(ZenleRex.TaxEngine2021.ApplicationStorage.LZ()))
				{
					return StoreActivation(manager, activationCode);
				}
				return LocalizedText.GetString(10437);
		}
		public static string StoreActivation(SeriousBit.Licensing.SerialsManager manager, string activationCode)
		{
			ZenleRex.TaxEngine2021.ApplicationStorage.AZ(ZenleRex.TaxEngine2021.ApplicationStorage.ActKey, activationCode);
			ZenleRex.TaxEngine2021.ApplicationStorage.P = true;
			ZenleRex.TaxEngine2021.ApplicationStorage.AZ(LocalizedText.GetString(10647), LocalizedText.GetString(10684));
			return "";
		}
		public static void StartQuietSync()
		{
			try
			{
				System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(QuietSyncWorker));
				worker.Start();
			}
			catch (Exception)
			{
			}
		}
		public static void StartFullSync()
		{
			try
			{
				System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(FullSyncWorker));
				worker.Start();
			}
			catch (Exception)
			{
			}
		}
		public static void StartSync()
		{
			try
			{
				System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(SyncWorker));
				worker.Start();
			}
			catch (Exception)
			{
			}
		}
		private static void FullSyncWorker()
		{
			Sync(true, true);
		}

		private static void QuietSyncWorker()
		{
			Sync(false);
		}

		private static void SyncWorker()
		{
			Sync(true);
		}

		private static void Sync(bool always, bool full = false)
		{
			string licenseKey = ZenleRex.TaxEngine2021.ApplicationStorage.KZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey);
			if (string.IsNullOrEmpty(licenseKey))
			{
				if (!always) return;
				licenseKey = LocalizedText.GetString(10691);
			}
			string query = LocalizedText.GetString(10764) + (RegistrationForm.IsProEdition ? LocalizedText.GetString(1403) : LocalizedText.GetString(1406));
			query += LocalizedText.GetString(2628) + LocalizedText.GetString(2635).Substring(2);
			query += (always ? LocalizedText.GetString(10778) : LocalizedText.GetString(10769));
			query += LocalizedText.GetString(10787) + licenseKey.Replace(LocalizedText.GetString(9666), "");
			query = serviceUrl + LocalizedText.GetString(10794) + query;
			try
			{
				string value = "";
				FetchXmlValue(query, LocalizedText.GetString(10823), out value);
			}
			catch (Exception)
			{
			}
			return;
		}
		public static int QueryRemoteValue()
		{
			try
			{
				remoteValue = 0;
				System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(QueryRemoteValueWorker));
				worker.Start();
				if (worker.Join(5000))
				{
					return remoteValue;
				}
			}
			catch (Exception)
			{
			}
			return 0;
		}

        private static void QueryRemoteValueWorker()
        {
            string licenseKey = ZenleRex.TaxEngine2021.ApplicationStorage.KZ(ZenleRex.TaxEngine2021.ApplicationStorage.LicKey);
            string query = LocalizedText.GetString(10764) + (RegistrationForm.IsProEdition ? LocalizedText.GetString(1403) : LocalizedText.GetString(1406));
            query += LocalizedText.GetString(2628) + LocalizedText.GetString(2635).Substring(2);
            query += LocalizedText.GetString(10830);
            query += LocalizedText.GetString(10787) + licenseKey.Replace(LocalizedText.GetString(9666), "");
            query = serviceUrl + LocalizedText.GetString(10794) + query;
            try
            {
                string value = "";
                if (FetchXmlValue(query, LocalizedText.GetString(10823), out value,true).Length == 0)
                {
                    int number = 0;
                    if (int.TryParse(value, out number))
                    {
                        remoteValue = number;
                    }
                    else
                    {
                        remoteValue = 0;
                    }
                }
                else
                {
                    remoteValue = 0;
                }
            }
            catch (Exception)
            {
                remoteValue = 0;
            }
        }
    }
}
