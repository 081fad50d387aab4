using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using SOLRELIO.Properties;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Message envoyé par courrier électronique.
	/// </summary>
	[Serializable]
	public class Email : IEmail
	{
		/// <summary>
		/// Nom du serveur courrier SMTP.
		/// </summary>
		public string SmtpServer { get; set; }

		/// <summary>
		/// Numéro de port TCP/IP du serveur courrier SMTP (usuellement : <c>25</c>).
		/// </summary>
		public int SmtpPort { get; set; }

		/// <summary>
		/// Nom d'utilisateur d'envoi des courriers.
		/// </summary>
		public string SmtpUserName { get; set; }

		/// <summary>
		/// Mot de passe d'envoi des courriers.
		/// </summary>
		public string SmtpPassword { get; set; }

		/// <summary>
		/// Indique quel chiffrement doit être employé pour l'envoi des courriers.
		/// </summary>
		public SmtpEncryptMode SmtpEncrypt { get; set; }

		/// <summary>
		/// Délai en millisecondes à attendre entre chaque mail envoyé.
		/// </summary>
		public int SmtpPostSendDelay { get; set; }

		/// <summary>
		/// Expéditeur du message.
		/// </summary>
		public EmailAddress From { get; set; }

		/// <summary>
		/// Destinataires du message.
		/// </summary>
		public EmailAddressCollection To { get; set; }

		/// <summary>
		/// Destinataires pour copie du message.
		/// </summary>
		public EmailAddressCollection Cc { get; set; }

		/// <summary>
		/// Destinataires pour copie cachée du message.
		/// </summary>
		public EmailAddressCollection Bcc { get; set; }

		/// <summary>
		/// Indique si un accusé de livraison est demandé.
		/// </summary>
		public bool DeliveryReceipt { get; set; }

		/// <summary>
		/// Indique si un accusé de lecture est demandé.
		/// </summary>
		public bool ReadReceipt { get; set; }

		/// <summary>
		/// Sujet du message.
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		/// Corps du message (texte au format HTML).
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Chemins complets des fichiers joinds au message.
		/// </summary>
		public IList<string> Attachments { get; }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="Email"/>.
		/// Avec comme serveur SMTP <paramref name="smtpServer"/> et port SMTP <paramref name="smtpPort"/>.
		/// </summary>
		public Email(string smtpServer, int smtpPort)
		{
			// Only the server and port are set here; the credentials, encryption, delay and sender
			// are left to the caller through the properties.
			SmtpServer = smtpServer;
			SmtpPort = smtpPort;

			// Every address list and the attachment list start empty and non-null, so both senders
			// and XmlSerializeTo can enumerate them without a null check.
			To = new EmailAddressCollection();
			Cc = new EmailAddressCollection();
			Bcc = new EmailAddressCollection();
			Attachments = new List<string>();
		}

		/// <summary>
		/// Envoie le message.
		/// </summary>
		public void Send()
		{
			if (string.IsNullOrEmpty(SmtpServer)) {
				throw new ArgumentNullException(nameof(SmtpServer));
			}

			// Port 465 is routed to the System.Web.Mail sender and any other port to the
			// System.Net.Mail sender; both read the same IEmail properties.
			if (SmtpPort == 465) {
				var msgSender = new WebMailSmtpSender();
				msgSender.Send(this);
			}
			else {
				var msgSender = new NetMailSmtpSender();
				msgSender.Send(this);
			}

			// The pause comes after the send has returned, so callers that send in a loop are
			// spaced by SmtpPostSendDelay milliseconds; zero or a negative value skips it.
			if (SmtpPostSendDelay > 0) {
				Thread.Sleep(SmtpPostSendDelay);
			}
		}

		/// <summary>
		/// Serialize le message dans le fichier <paramref name="fileName"/> au format Xml.
		/// Agrège les fichiers joints au message dans un sous-répertoire <c>Attachments</c> pour ce courrier.
		/// </summary>
		public void XmlSerializeTo(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) {
				throw new ArgumentNullException(nameof(fileName));
			}

			string rootFolder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			if (!Directory.Exists(rootFolder)) {
				Directory.CreateDirectory(rootFolder);
			}

			string attachFolder = Path.Combine(
				rootFolder,
				"Attachments",
				Path.GetFileNameWithoutExtension(fileName));
			if (!Directory.Exists(attachFolder)) {
				Directory.CreateDirectory(attachFolder);
			}

			// The DTO keeps the addresses as "; "-joined text and the body is always marked HTML,
			// matching how the senders treat Message.
			var mail = new MailMessageDto {
				Sender = From.ToString(),
				To = To.GetAddressesCsv(),
				CC = Cc.GetAddressesCsv(),
				Bcc = Bcc.GetAddressesCsv(),
				Subject = Subject,
				IsBodyHtml = true,
				Body = Message,
				DeliveryReceipt = DeliveryReceipt,
				ReadReceipt = ReadReceipt,
				Attachments = new List<string>(),
			};

			// Paths that no longer exist are skipped, and only the bare file name is recorded,
			// relative to attachFolder. A file name already taken gets " (2)", " (3)"... added.
			foreach (string srcPath in Attachments) {
				if (File.Exists(srcPath)) {
					string attachName = Path.GetFileName(srcPath);
					for (int i = 2; mail.Attachments.Contains(attachName); i++)
						attachName = string.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(srcPath), i, Path.GetExtension(srcPath));
					string dstPath = Path.Combine(
						attachFolder,
						attachName);
					File.Copy(srcPath, dstPath, true);
					mail.Attachments.Add(attachName);
				}
			}

			// The empty prefix and namespace stop the serializer from adding the xsi and xsd
			// declarations to the root element.
			var ns = new XmlSerializerNamespaces();
			ns.Add("", "");
			var serializer = new XmlSerializer(typeof(MailMessageDto));
			var settings = new XmlWriterSettings {
				Encoding = Encoding.UTF8,
				Indent = true,
			};
			using (var fs = File.Create(fileName))
			using (var writer = XmlWriter.Create(fs, settings)) {
				serializer.Serialize(writer, mail, ns);
			}
		}

	}
}
