using System;
using System.IO;
using System.Net;
using System.Text;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Envoi d'un SMS via une passerelle Http-to-SMS.
	/// </summary>
	public class Http2Sms
	{
		public string Url { get; set; }
		public string Account { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string From { get; set; }
		public string To { get; set; }
		public string Message { get; set; }

		/// <summary>
		/// Envoi le SMS. Provooque une exception s'il ne parvient pas à l'envoyer.
		/// </summary>
		public void Send()
		{
			// Each value is URI-escaped before it is placed in the query string. Null or empty
			// values are appended as nothing.
			var buf = new StringBuilder(Url);
			buf.AppendFormat("?smsAccount={0}", Escape(Account));
			buf.AppendFormat("&login={0}", Escape(Username));
			buf.AppendFormat("&password={0}", Escape(Password));
			buf.AppendFormat("&from={0}", Escape(From));
			buf.AppendFormat("&to={0}", Escape(To));
			buf.AppendFormat("&message={0}", Escape(Message));
			buf.AppendFormat("&class={0}", "1");
			buf.AppendFormat("&contentType={0}", "text/plain");

			var uri = new Uri(string.Format(buf.ToString()));

			var req = (HttpWebRequest)WebRequest.Create(uri.AbsoluteUri);
			req.ContentType = "text/plain";

			// Any text that does not start with "OK" counts as a failure. A leading "KO\n" is
			// stripped, and a password that is set is masked before the text goes into the exception
			// message.
			var response = (HttpWebResponse)req.GetResponse();
			using (var sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(1252))) {
				var responseStr = sr.ReadToEnd() ?? string.Empty;
				if (!responseStr.StartsWith("OK")) {
					if (responseStr.StartsWith("KO\n")) {
						responseStr = responseStr.Substring(3);
					}
					throw new Exception(string.Format("SMS not sent : {0}", (string.IsNullOrEmpty(Password) ? responseStr : responseStr.Replace(Password, "******"))));
				}
			}

		}

		private static string Escape(string value)
		{
			return string.IsNullOrEmpty(value) ? value : Uri.EscapeDataString(value);
		}

	}
}
