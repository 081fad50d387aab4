/*
 * Holds a message built through COM, then either sends it over SMTP or writes it to an XML file
 * with copies of its attachments. Send first checks SmtpServer and Sender, then chooses a
 * transport by port: 465 goes through System.Web.Mail with CDO configuration fields, and any other
 * port goes through SmtpClient. Both transports take the body from OuterHtmlBody, add a generated
 * Message-ID and use the sender when ReplyTo is empty. XmlSerializeTo maps the message onto
 * MailMessageDto instead of sending it.
 */
namespace ValraFen
{
	using System;
	using System.IO;
	using System.Net;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Web.Mail;
	using System.Xml;
	using System.Xml.Serialization;

	using Mail = System.Net.Mail;

	[ComVisible(true)]
	[Guid("D60A78B6-AAD7-48E6-8025-77F0F6773026")]
	[ProgId("ValraFen.MailMessage")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MailMessage : IMailMessage
	{
		public IMailAddress Sender { get; set; }

		public IMailAddressCollection ReplyTo { get; private set; }

		public IMailAddressCollection To { get; private set; }

		public IMailAddressCollection CC { get; private set; }

		public IMailAddressCollection Bcc { get; private set; }

		public IAttachmentCollection Attachments { get; private set; }

		public string Subject { get; set; }

		public bool IsBodyHtml { get; set; }

		public string HtmlStyle { get; set; }

		public string Body { get; set; }

		public string OuterHtmlBody
		{
			// HtmlStyle, for example a style block, is placed between html and body. A null style
			// or body formats as empty text, and plain-text messages return Body unchanged.
			get { return (IsBodyHtml) ? string.Format("<html>\r\n{0}\r\n<body>\r\n{1}\r\n</body>\r\n</html>\r\n", HtmlStyle, Body) : Body; }
		}

		public bool DeliveryReceipt { get; set; }

		public bool ReadReceipt { get; set; }

		public string SmtpServer { get; set; }

		public int SmtpPort { get; set; }

		public SmtpEncryptMode SmtpEncryptMode { get; set; }
		/// <summary>
		/// Send sleeps for this many milliseconds after the transport returns. Zero or a negative
		/// value skips the wait.
		/// </summary>
		public int SmtpPostSendDelay { get; set; }

		public string SmtpUsername { get; set; }

		public string SmtpPassword { get; set; }

		public MailMessage()
		{
			// The defaults are an HTML body and unencrypted SMTP on port 25 with no delay. The
			// collections are created only here, since their setters are private.
			this.IsBodyHtml = true;
			this.To = new MailAddressCollection();
			this.ReplyTo = new MailAddressCollection();
			this.CC = new MailAddressCollection();
			this.Bcc = new MailAddressCollection();
			this.Attachments = new AttachmentCollection();
			this.SmtpPort = 25;
			this.SmtpEncryptMode = SmtpEncryptMode.None;
			this.SmtpPostSendDelay = 0;
		}

		public void SetSender(string address, string displayName)
		{
			this.Sender = new MailAddress(address, displayName);
		}

		public void Send()
		{
			if (string.IsNullOrEmpty(this.SmtpServer))
				throw new ArgumentNullException("SmtpServer");

			if (null == this.Sender)
				throw new ArgumentNullException("Sender");

			// Port 465 expects TLS from the first byte, which SmtpClient does not provide (it only
			// upgrades with STARTTLS), so that port takes the CDO-based path.
			if (SmtpPort != 465)
				SendViaNetMail();

			else SendViaWebMail();

			if (this.SmtpPostSendDelay > 0)
				System.Threading.Thread.Sleep(this.SmtpPostSendDelay);
		}

		private void SendViaNetMail()
		{
			// Sender and From get the same address, and UTF-8 for the subject and body keeps
			// non-ASCII text intact.
			using (var msg = new Mail.MailMessage
			{
				Sender = NewMailAddress(this.Sender),
				From = NewMailAddress(this.Sender),
				SubjectEncoding = System.Text.Encoding.UTF8,
				BodyEncoding = System.Text.Encoding.UTF8,
				IsBodyHtml = this.IsBodyHtml,
				Subject = this.Subject,
				Body = this.OuterHtmlBody,
			})
			{
				// The foreach cast works because Add only ever stores ValraFen.MailAddress
				// objects.
				foreach (MailAddress address in this.ReplyTo)
					msg.ReplyToList.Add(NewMailAddress(address));

				// Without an explicit Reply-To, replies go back to the sender.
				if (msg.ReplyToList.Count == 0)
					msg.ReplyToList.Add(msg.From);

				foreach (MailAddress address in this.To)
					msg.To.Add(NewMailAddress(address));

				foreach (MailAddress address in this.CC)
					msg.CC.Add(NewMailAddress(address));

				foreach (MailAddress address in this.Bcc)
					msg.Bcc.Add(NewMailAddress(address));

				msg.Headers.Add("Message-ID", CreateMessageId());

				if (this.DeliveryReceipt)
					msg.DeliveryNotificationOptions = Mail.DeliveryNotificationOptions.OnSuccess;

				if (this.ReadReceipt)
				{
					// The read-receipt header lists the Reply-To addresses, which already contain
					// From when none were given.
					var readReceipt = msg.ReplyToList.ToCommaSeparatedString();
					msg.Headers.Add("Disposition-Notification-To", readReceipt);
				}

				// Each path is opened here, so a missing file throws before any connection is
				// made.
				foreach (string attachment in this.Attachments)
					msg.Attachments.Add(new Mail.Attachment(attachment));

				// Timeout is 15000 ms, or 15 seconds, per send. Default credentials are off, so
				// only the credentials set below are sent.
				using (var client = new Mail.SmtpClient(this.SmtpServer, this.SmtpPort)
				{
					Timeout = 15000,
					DeliveryMethod = Mail.SmtpDeliveryMethod.Network,
					UseDefaultCredentials = false,
				})
				{
					var enableSsl = this.SmtpEncryptMode != SmtpEncryptMode.None;
					// SSL and TLS modes are handled alike. ServicePointManager is process-wide, so
					// this also changes the protocols used by other connections in the process.
					if (enableSsl)
						SetSecurityProtocolType(SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13);

					client.EnableSsl = enableSsl;

					if (!string.IsNullOrWhiteSpace(this.SmtpUsername))
					{
						var domain = string.Empty;
						var userName = this.SmtpUsername;
						var tokens = userName.Split(new[] { '\\' });

						if (tokens.Length > 1)
						{
							domain = tokens[0];
							userName = tokens[1];
						}

						if (string.IsNullOrEmpty(domain))
							client.Credentials = new NetworkCredential(userName, this.SmtpPassword);

						else client.Credentials = new NetworkCredential(userName, this.SmtpPassword, domain);
					}

					client.Send(msg);
				}
			}
		}

		private void SetSecurityProtocolType(SecurityProtocolType spt)
		{
			// Writes the global setting only when it differs from the current one.
			if (ServicePointManager.SecurityProtocol != spt)
				ServicePointManager.SecurityProtocol = spt;
		}

		private Mail.MailAddress NewMailAddress(ValraFen.IMailAddress address)
		{
			return (string.IsNullOrEmpty(address.DisplayName)) ? new Mail.MailAddress(address.Address) : new Mail.MailAddress(address.Address, address.DisplayName);
		}

		private void SendViaWebMail()
		{
			// System.Web.Mail takes recipients as strings, so each list's "; "-joined
			// AddressesString is passed as it is.
			var msg = new System.Web.Mail.MailMessage
			{
				From = this.Sender.MailText,
				To = this.To.AddressesString,
				Cc = this.CC.AddressesString,
				Bcc = this.Bcc.AddressesString,
				BodyEncoding = System.Text.Encoding.UTF8,
				BodyFormat = (this.IsBodyHtml) ? MailFormat.Html : MailFormat.Text,
				Subject = this.Subject,
				Body = this.OuterHtmlBody,
			};
			{
				// Reply-To falls back to the sender text, and this same value is the target of
				// both receipt headers below.
				var replyTo = (this.ReplyTo.Count > 0) ? this.ReplyTo.ToSemicolonSeparatedString() : msg.From;
				msg.Headers.Add("Message-ID", CreateMessageId());

				if (!string.IsNullOrWhiteSpace(replyTo))
					msg.Headers.Add("Reply-To", replyTo);

				if (this.DeliveryReceipt)
					msg.Headers["Return-Receipt-To"] = replyTo;

				if (this.ReadReceipt)
					msg.Headers["Disposition-Notification-To"] = replyTo;

				foreach (string attachment in this.Attachments)
					msg.Attachments.Add(new MailAttachment(attachment));

				// The CDO configuration fields carry the server, port, SSL flag and login for this
				// message. SmtpMail.SmtpServer gets the same server as well.
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpserver"] = this.SmtpServer;
				SmtpMail.SmtpServer = this.SmtpServer;
				msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"] = this.SmtpPort;

				if (this.SmtpEncryptMode != SmtpEncryptMode.None)
					msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpusessl"] = "true";

				if (!string.IsNullOrEmpty(this.SmtpUsername))
				{
					// The value 1 selects basic authentication in CDO, using the user name and
					// password below.
					msg.Fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = "1";
					msg.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = this.SmtpUsername;
					msg.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = this.SmtpPassword;
				}

				SmtpMail.Send(msg);
			}
		}

		public void XmlSerializeTo(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName");

			// An empty name throws. Attachments are copied to Attachments\<name without extension>
			// beside the file, so out\mail1.xml gives out\Attachments\mail1.
			var folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			if (!Directory.Exists(folder))
				Directory.CreateDirectory(folder);

			var attachmentsFolder = Path.Combine(folder, "Attachments", Path.GetFileNameWithoutExtension(fileName));
			if (!Directory.Exists(attachmentsFolder))
				Directory.CreateDirectory(attachmentsFolder);

			// Sender must be set, or reading Sender.MailText throws NullReferenceException. Body
			// stores the wrapped OuterHtmlBody, not the raw Body.
			var dto = new MailMessageDto
			{
				Sender = Sender.MailText,
				ReplyTo = ReplyTo.ToSemicolonSeparatedString(),
				To = To.AddressesString,
				CC = CC.AddressesString,
				Bcc = Bcc.AddressesString,
				Subject = Subject,
				IsBodyHtml = IsBodyHtml,
				Body = OuterHtmlBody,
				DeliveryReceipt = DeliveryReceipt,
				ReadReceipt = ReadReceipt,
				Attachments = new System.Collections.Generic.List<string>(),
			};

			foreach (string attachment in this.Attachments)
			{
				// Paths whose file no longer exists are skipped without an error.
				if (File.Exists(attachment))
				{
					var fileNameOnly = Path.GetFileName(attachment);
					// A file name already taken gets " (2)", " (3)"... added.
					for (int i = 2; dto.Attachments.Contains(fileNameOnly); i++)
						fileNameOnly = string.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(attachment), i, Path.GetExtension(attachment));
					var dest = Path.Combine(attachmentsFolder, fileNameOnly);
					// Overwrite is on, so serializing to the same file name again replaces the
					// earlier copies.
					File.Copy(attachment, dest, true);
					dto.Attachments.Add(fileNameOnly);
				}
			}

			var namespaces = new XmlSerializerNamespaces();
			// An empty prefix and namespace keep the xsi and xsd declarations off the root
			// element.
			namespaces.Add("", "");

			var serializer = new XmlSerializer(typeof(MailMessageDto));
			var settings = new System.Xml.XmlWriterSettings { Encoding = System.Text.Encoding.UTF8, Indent = true };

			using (var stream = File.Create(fileName))
			using (var writer = System.Xml.XmlWriter.Create(stream, settings))
			{
				serializer.Serialize(writer, dto, namespaces);
			}
		}

		private string CreateMessageId()
		{
			// Produces 32 hex digits without hyphens, then @ and the server name, all inside angle
			// brackets.
			var id = Guid.NewGuid().ToString("N");

			return String.Format("<{0}@{1}>", id, this.SmtpServer);
		}
	}
}
