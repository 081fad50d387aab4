/*
 * COM contract for building QR codes for a URL, a phone number, a mail draft or a Girocode
 * payment. Each method returns the finished image as a byte array.
 */
namespace ValraFen
{
	using System.Runtime.InteropServices;

	[ComVisible(true)]
	[Guid("8E71EC32-A967-4765-9923-C392C36CA6FC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IQrCodeBuilder
	{
		[DispId(1)]
		byte[] CreateQrUrl(string url);

		[DispId(2)]
		byte[] CreateQrPhoneNumber(string phoneNumber);

		[DispId(3)]
		byte[] CreateQrMail(string mailAddress, string subject, string message);

		[DispId(4)]
		byte[] CreateQrGirocode(string iban, string bic, string name, double amount, string communication, bool structured);
	}
}
