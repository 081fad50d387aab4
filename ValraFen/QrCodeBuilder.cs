/*
 * Builds QR codes with QRCoder and returns them as BMP file bytes. Each method creates its own
 * generator and encodes either raw text or a payload object. It renders with GetGraphic(20), which
 * gives 20 pixels per module, and the using blocks dispose the generator, data and renderer once
 * the bytes exist.
 */
namespace ValraFen
{
	using System.Runtime.InteropServices;
	using QRCoder;

	[ComVisible(true)]
	[Guid("EE86E57C-73D9-4989-A6AD-BD5E0D3D07B6")]
	[ProgId("ValraFen.QrCodeBuilder")]
	[ClassInterface(ClassInterfaceType.None)]
	public class QrCodeBuilder: IQrCodeBuilder
	{
		public byte[] CreateQrUrl(string url)
		{
			using (var qrGenerator = new QRCodeGenerator())
			using (var qrCodeData = qrGenerator.CreateQrCode(url, QRCodeGenerator.ECCLevel.Q, eciMode: QRCodeGenerator.EciMode.Default))
			using (var qrCode = new BitmapByteQRCode(qrCodeData))
				return qrCode.GetGraphic(20);
		}

		public byte[] CreateQrPhoneNumber(string phoneNumber)
		{
			var payload = new PayloadGenerator.PhoneNumber(phoneNumber);
			using (var qrGenerator = new QRCodeGenerator())
			using (var qrCodeData = qrGenerator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q))
			using (var qrCode = new BitmapByteQRCode(qrCodeData))
				return qrCode.GetGraphic(20);
		}

		public byte[] CreateQrMail(string mailAddress, string subject, string message)
		{
			var payload = new PayloadGenerator.Mail(mailAddress, subject, message);
			using (var qrGenerator = new QRCodeGenerator())
			using (var qrCodeData = qrGenerator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q))
			using (var qrCode = new BitmapByteQRCode(qrCodeData))
				return qrCode.GetGraphic(20);
		}

		public byte[] CreateQrGirocode(string iban, string bic, string name, double amount, string communication, bool structured)
		{
			// The double amount becomes a decimal for the payload, whose constructor checks IBAN,
			// BIC and field lengths and throws on invalid input. No level is passed here, so the
			// payload's own error correction setting applies.
			var payload = new PayloadGenerator.Girocode(iban, bic, name, (decimal)amount, communication, structured ? PayloadGenerator.Girocode.TypeOfRemittance.Structured : PayloadGenerator.Girocode.TypeOfRemittance.Unstructured);
			using (var qrGenerator = new QRCodeGenerator())
			using (var qrCodeData = qrGenerator.CreateQrCode(payload))
			using (var qrCode = new BitmapByteQRCode(qrCodeData))
				return qrCode.GetGraphic(20);
		}
	}
}
