/*
 * Tests for the ValraFen mail and QR-code classes. One sends a fully addressed message with an
 * attachment to SmtpSink and checks the envelope and headers. Others check that Send refuses a
 * missing server or sender, and that XML export writes the message and copies attachments that
 * exist. The last checks that each QR builder returns a distinct square BMP. Temporary files get
 * GUID names so that runs do not collide.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ValraFen;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    public class ValraFenTests
    {
        /// <summary>
        /// The To string mixes ";" and "," separators with a "Name &lt;addr&gt;" form, and the
        /// tests expect it to parse into three addresses.
        /// </summary>
        static MailMessage NewMessage(string attachment)
        {
            var msg = new MailMessage { SmtpServer = "127.0.0.1", Subject = "Facture 42", Body = "<p>Bonjour</p>" };
            msg.SetSender("compta@example.com", "Comptabilité");
            msg.To.AddressesString = "a@example.com; Bob <b@example.com>, c@example.com";
            msg.CC.Add("cc@example.com", null);
            msg.Bcc.Add("bcc@example.com", "Caché");
            msg.ReplyTo.Add("reply@example.com", null);
            msg.Attachments.Add(attachment);
            return msg;
        }

        [Fact]
        public void SendsMessageWithAllRecipientsAndAttachment()
        {
            var file = Path.Combine(Path.GetTempPath(), "facture-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "contenu de la pièce");
            using (var sink = new SmtpSink())
            {
                var msg = NewMessage(file);
                // The sink's port is known only after it starts, so it is set on the message
                // before Send.
                msg.SmtpPort = sink.Port;
                Assert.Equal(3, msg.To.Count);
                msg.Send();

                Assert.Single(sink.Messages);
                // The envelope lists To, then CC, then Bcc, and ReplyTo is absent from it.
                Assert.Equal(new[] { "<a@example.com>", "<b@example.com>", "<c@example.com>", "<cc@example.com>", "<bcc@example.com>" }, sink.Recipients.ToArray());
                var data = sink.Messages[0];
                Assert.Contains("Reply-To: reply@example.com", data);
                Assert.Contains("Message-ID: <", data);
                // The Message-ID domain is expected to come from SmtpServer, here 127.0.0.1.
                Assert.Contains("@127.0.0.1>", data);
                Assert.Contains(Path.GetFileName(file), data);
                // The headers, up to the first blank line, must not carry the Bcc address, which
                // appears only in the envelope.
                Assert.DoesNotContain("bcc@example.com", data.Substring(0, data.IndexOf("\n\n")));
            }
        }

        [Fact]
        public void SendWithoutServerOrSenderIsRefused()
        {
            // The first call has neither server nor sender; the second has a server but no sender.
            Assert.Throws<ArgumentNullException>(() => new MailMessage().Send());
            Assert.Throws<ArgumentNullException>(() => new MailMessage { SmtpServer = "127.0.0.1" }.Send());
        }

        [Fact]
        public void XmlExportWritesDtoAndCopiesAttachments()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
            var file = Path.Combine(Path.GetTempPath(), "piece-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "x");
            var msg = NewMessage(file);
            // A missing file is added to check that the export leaves it out. The target directory
            // does not exist yet, so the export must create it.
            msg.Attachments.Add(Path.Combine(dir, "absent.pdf"));
            msg.XmlSerializeTo(Path.Combine(dir, "msg1.xml"));

            var xml = File.ReadAllText(Path.Combine(dir, "msg1.xml"));
            // Addresses are written as text, with To rejoined using "; ".
            Assert.Contains("<Sender>Comptabilité &lt;compta@example.com&gt;</Sender>", xml);
            Assert.Contains("<To>a@example.com; Bob &lt;b@example.com&gt;; c@example.com</To>", xml);
            Assert.Contains("<string>" + Path.GetFileName(file) + "</string>", xml);
            Assert.DoesNotContain("absent.pdf", xml);
            Assert.DoesNotContain("xmlns:xsi", xml);
            // Attachments are copied under Attachments in a folder named after the XML file
            // without its extension, here msg1.
            Assert.True(File.Exists(Path.Combine(dir, "Attachments", "msg1", Path.GetFileName(file))));

            var current = Environment.CurrentDirectory;
            try
            {
                // A relative target resolves against the current directory, which is restored in
                // finally so that later tests are unaffected.
                Environment.CurrentDirectory = dir;
                msg.XmlSerializeTo("message.xml");
                Assert.True(File.Exists(Path.Combine(dir, "Attachments", "message", Path.GetFileName(file))));
            }
            finally { Environment.CurrentDirectory = current; }
        }

        [Fact]
        public void QrCodesAreBitmapsThatDependOnTheirInput()
        {
            var qr = new QrCodeBuilder();
            var images = new[]
            {
                qr.CreateQrUrl("https://example.com/doc/1"),
                qr.CreateQrUrl("https://example.com/doc/2"),
                qr.CreateQrPhoneNumber("+32470123456"),
                qr.CreateQrMail("info@example.com", "Devis", "Bonjour"),
                qr.CreateQrGirocode("BE68539007547034", "GKCCBEBB", "SOLRELIO", 12.5, "Facture 42", false),
            };
            foreach (var bytes in images)
                using (var bmp = new Bitmap(new MemoryStream(bytes)))
                {
                    // A BMP file starts with the signature "BM".
                    Assert.Equal((byte)'B', bytes[0]);
                    Assert.Equal(bmp.Width, bmp.Height);
                    // The width must be at least 420 pixels, since 20 * 21 - 1 = 419.
                    Assert.True(bmp.Width > 20 * 21 - 1);
                }
            // Comparing Base64 strings proves that no two inputs gave identical bytes, even two
            // URLs that differ by one character.
            Assert.Equal(images.Length, images.Select(Convert.ToBase64String).Distinct().Count());
        }
    }
}
