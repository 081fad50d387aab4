/*
 * Contract for sending one mail: settings, recipient, HTML flag, receipt requests and attachments
 * are set as properties before Send takes the subject and body.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Extensions
{
    public interface ISmtpSender
    {
        LocalSettings.MailSettings MailSettings { get; set; }
        string ToAddress { get; set; }
        string ToName { get; set; }
        bool IsBodyHtml { get; set; }
        bool DeliveryReceipt { get; set; }
        bool ReadReceipt { get; set; }
        string[] Attachments { get; set; }

        void Send(string subject, string bodyHtml);
    }
}
