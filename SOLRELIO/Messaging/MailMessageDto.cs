/*
 * Plain property bag that Email.XmlSerializeTo fills and writes with XmlSerializer; addresses are
 * "; "-joined strings and Attachments holds bare file names.
 */
using System.Collections.Generic;

namespace SOLRELIO.Messaging
{
	public class MailMessageDto
	{
		public string Sender { get; set; }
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
