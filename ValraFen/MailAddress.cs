/*
 * Wraps one address that System.Net.Mail.MailAddress has validated and split. It exposes two text
 * forms: angle brackets for mail headers and square brackets for display.
 */
namespace ValraFen
{
	using System;
	using System.Net.Mail;
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("ADCD5934-06F2-4E7B-ABC6-135C87C658AE")]
	[ProgId("ValraFen.MailAddress")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MailAddress: IMailAddress
	{
		public string Address { get; private set; }

		public string DisplayName { get; private set; }

		public string MailText
		{
			get { return (string.IsNullOrEmpty(DisplayName)) ? Address : string.Format("{0} <{1}>", DisplayName, Address); }
		}

		public string DisplayText
		{
			get { return (string.IsNullOrEmpty(DisplayName)) ? Address : string.Format("{0} [{1}]", DisplayName, Address); }
		}

		internal MailAddress(string address, string displayName)
		{
			// Even without a display name, the single-argument constructor parses text such as
			// Name <user@host> into both parts. Malformed text throws FormatException, so no
			// instance holds an unparsed address.
			var mailAddress = (string.IsNullOrEmpty(displayName)) ? new System.Net.Mail.MailAddress(address) : new System.Net.Mail.MailAddress(address, displayName);
			Address = mailAddress.Address;
			DisplayName = mailAddress.DisplayName;
		}
	}
}
