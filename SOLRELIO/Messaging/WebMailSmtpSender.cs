/*
 * Sends an IEmail through System.Web.Mail, which Email.Send picks when the port is 465. Recipients
 * are passed as the "; "-joined strings from GetAddressesCsv. Server, port, SSL and login are set
 * as CDO configuration fields on the message.
 */
using System.IO;
using System.Text;
using System.Web.Mail;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Envoi de courriers électroniques par SMTP via la classe <see cref="SmtpMail"/> du framework .Net.
	/// </summary>
	public class WebMailSmtpSender
	{
		public void Send(IEmail email)
		{
			var msg = new MailMessage {
				From = email.From.ToString(),
				To = email.To.GetAddressesCsv(),
				Cc = email.Cc.GetAddressesCsv(),
				Bcc = email.Bcc.GetAddressesCsv(),
				BodyEncoding = Encoding.UTF8,
				BodyFormat = MailFormat.Html,
				Subject = email.Subject,
				Body = email.Message,
			};
			if (email.DeliveryReceipt) {
				// Both receipt headers are addressed to the sender string.
				msg.Headers["Return-Receipt-To"] = msg.From;
			}
			if (email.ReadReceipt) {
				msg.Headers["Disposition-Notification-To"] = msg.From;
			}
			foreach (string attachPath in email.Attachments) {
				// Paths are made absolute against the current directory before attaching.
				msg.Attachments.Add(new MailAttachment(Path.GetFullPath(attachPath)));
			}

			msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpserver"] = email.SmtpServer;
			// SmtpMail.SmtpServer is static, so this also sets the server for other sends in the
			// process.
			SmtpMail.SmtpServer = email.SmtpServer;
			msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"] = email.SmtpPort;
			if (email.SmtpEncrypt != SmtpEncryptMode.None) {
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpusessl"] = "true";
			}
			if (!string.IsNullOrEmpty(email.SmtpUserName)) {
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = "1";
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = email.SmtpUserName;
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = email.SmtpPassword;
			}

			SmtpMail.Send(msg);
		}

	}
}
