/*
 * Plain shape that XmlSerializer writes. Addresses are joined strings, Body is the wrapped outer
 * HTML, and Attachments holds bare file names inside the copied attachments folder. SMTP settings
 * are not part of it.
 */
namespace ValraFen
{
	using System;
	using System.Collections.Generic;
	using System.Net.Mail;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;

	[ComVisible(false)]
	[Serializable]
	public class MailMessageDto
	{
		public string Sender { get; set; }

		public string ReplyTo { get; set; }

		public string To { get; set; }

		public string CC { get; set; }

		public string Bcc { get; set; }

		public string Subject { get; set; }

		public bool IsBodyHtml { get; set; }

		public string Body { get; set; }

		public bool DeliveryReceipt { get; set; }

		public bool ReadReceipt { get; set; }

		public List<string> Attachments { get; set; }
	}
}
