/*
 * Sends an IEmail over SMTP with System.Net.Mail. It copies the sender, recipients, subject, HTML
 * body, receipt requests and attachments into a MailMessage. It then opens an SmtpClient set from
 * the email's server, port, encryption and credentials. Email.Send uses it for any port other than
 * 465.
 */
using System.Net;
using System.Net.Mail;
using System.Text;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Envoi de courriers électroniques par SMTP via la classe <see cref="SmtpClient"/> du framework .Net.
	/// </summary>
	public class NetMailSmtpSender
	{
		public void Send(IEmail email)
		{
			using (MailMessage msg = new MailMessage()) {
				msg.Sender = NewMailAddress(email.From);
				msg.From = NewMailAddress(email.From);
				msg.SubjectEncoding = Encoding.UTF8;
				msg.BodyEncoding = Encoding.UTF8;
				msg.IsBodyHtml = true;
				msg.Subject = email.Subject;
				msg.Body = email.Message;
				// The sender is also the Reply-To address.
				msg.ReplyToList.Add(msg.From);
				// Empty entries are left out, as GetAddressesCsv does.
				foreach (EmailAddress address in email.To) {
					if (!string.IsNullOrEmpty(address.Email))
						msg.To.Add(NewMailAddress(address));
				}
				foreach (EmailAddress address in email.Cc) {
					if (!string.IsNullOrEmpty(address.Email))
						msg.CC.Add(NewMailAddress(address));
				}
				foreach (EmailAddress address in email.Bcc) {
					if (!string.IsNullOrEmpty(address.Email))
						msg.Bcc.Add(NewMailAddress(address));
				}
				if (email.DeliveryReceipt) {
					// A delivery report is asked for only on success.
					msg.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess;
				}
				if (email.ReadReceipt) {
					// A read receipt is requested through the Disposition-Notification-To header,
					// addressed to the sender.
					msg.Headers.Add("Disposition-Notification-To", msg.From.ToString());
				}
				foreach (string attachPath in email.Attachments) {
					msg.Attachments.Add(new Attachment(attachPath));
				}

				// The timeout is in milliseconds, so a send waits at most 15 seconds.
				using (var smtp = new SmtpClient(email.SmtpServer, email.SmtpPort) {
					Timeout = 15000,
					DeliveryMethod = SmtpDeliveryMethod.Network,
					UseDefaultCredentials = false,
				})
				{
					bool enableSsl = email.SmtpEncrypt != SmtpEncryptMode.None;
					if (enableSsl) {
						// ServicePointManager.SecurityProtocol is process-wide, so this choice of
						// TLS 1.2 or 1.3 also applies to other connections made afterwards.
						SetSecurityProtocolType(SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13);
					}
					smtp.EnableSsl = enableSsl;
					if (!string.IsNullOrEmpty(email.SmtpUserName)) {
						string domain = string.Empty;
						string username = email.SmtpUserName;
						string[] userdomain = username.Split('\\');
						if (userdomain.Length > 1) {
							domain = userdomain[0];
							username = userdomain[1];
						}
						if (string.IsNullOrEmpty(domain)) {
							smtp.Credentials = new NetworkCredential(
								username,
								email.SmtpPassword);
						}
						else {
							smtp.Credentials = new NetworkCredential(
								username,
								email.SmtpPassword,
								domain);
						}
					}
					smtp.Send(msg);
				}
			}
		}

		private void SetSecurityProtocolType(SecurityProtocolType spt)
		{
			if (ServicePointManager.SecurityProtocol != spt) {
				ServicePointManager.SecurityProtocol = spt;
			}
		}
		private MailAddress NewMailAddress(EmailAddress address)
		{
			if (string.IsNullOrEmpty(address.Nom)) {
				return new MailAddress(address.Email);
			}
			else {
				return new MailAddress(address.Email, address.Nom);
			}
		}

	}
}
