/*
 * COM contract for composing one message (address lists, attachments, body, receipt flags and SMTP
 * settings) and then either sending it or writing it to XML.
 */
namespace ValraFen
{
	using System;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("BD97C57D-82D0-41BC-A019-29F612A54452")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMailMessage
	{
		[DispId(1)]
		IMailAddress Sender { get; set; }

		/// <summary>
		/// DispIds need not follow declaration order, as ReplyTo's 22 shows. The dual vtable still
		/// follows declaration order, so moving a member changes the layout even though its DispId
		/// stays the same.
		/// </summary>
		[DispId(22)]
		IMailAddressCollection ReplyTo { get; }

		[DispId(2)]
		IMailAddressCollection To { get; }

		[DispId(3)]
		IMailAddressCollection CC { get; }

		[DispId(4)]
		IMailAddressCollection Bcc { get; }

		[DispId(5)]
		IAttachmentCollection Attachments { get; }

		[DispId(6)]
		string Subject { get; set; }

		[DispId(7)]
		bool IsBodyHtml { get; set; }

		[DispId(8)]
		string HtmlStyle { get; set; }

		[DispId(9)]
		string Body { get; set; }

		[DispId(10)]
		string OuterHtmlBody { get; }

		[DispId(11)]
		bool DeliveryReceipt { get; set; }

		[DispId(12)]
		bool ReadReceipt { get; set; }

		[DispId(13)]
		string SmtpServer { get; set; }

		[DispId(14)]
		int SmtpPort { get; set; }

		[DispId(15)]
		SmtpEncryptMode SmtpEncryptMode { get; set; }

		/// <summary>
		/// Milliseconds to wait after a send completes.
		/// </summary>
		[DispId(16)]
		int SmtpPostSendDelay { get; set; }

		[DispId(17)]
		string SmtpUsername { get; set; }

		[DispId(18)]
		string SmtpPassword { get; set; }

		[DispId(19)]
		void SetSender(string address, string displayName);

		[DispId(20)]
		void Send();

		[DispId(21)]
		void XmlSerializeTo(string fileName);
	}
}
