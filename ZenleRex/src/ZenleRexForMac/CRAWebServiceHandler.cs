using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace ZenleRexForMac
{
	/// <summary>
	/// Sends a T1135 file to the agency's filing service and keeps its reply (CraMessage) or what went wrong
	/// (TransmissionException). The service: the setting NetfileServerUrl, this machine by default.
	/// </summary>
	public class CRAWebServiceHandler
	{
		public static string ServiceUrl = ConfigurationManager.AppSettings ["NetfileServerUrl"] ?? "http://localhost:8731/netfile/";

		public string CraMessage = "";
		public string TransmissionException = "";

		public bool TransmitT1135 (string xml)
		{
			try {
				using (WebClient client = new WebClient ()) {
					client.Headers [HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
					CraMessage = client.UploadString (ServiceUrl + "T1135", xml);
				}
				return true;
			} catch (WebException e) {
				TransmissionException = e.Message;
				if (e.Response != null)
					using (StreamReader r = new StreamReader (e.Response.GetResponseStream ()))
						CraMessage = r.ReadToEnd ();
				return false;
			}
		}
	}
}
