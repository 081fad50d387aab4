using System.Collections.Generic;

namespace SOLRELIO.Messaging
{
    /// <summary>
    /// Defines Email SMTP contract
    /// </summary>
    public interface IEmail
    {
        /// <summary>
        /// Gets the mail server.
        /// </summary>
        string SmtpServer { get; }

        /// <summary>
        /// Gets the mail server port number.
        /// </summary>
        int SmtpPort { get; }

        /// <summary>
        /// Gets the mail server username.
        /// </summary>
        string SmtpUserName { get; }

        /// <summary>
        /// Gets the mail server passsword.
        /// </summary>
        string SmtpPassword { get; }

        /// <summary>
        /// Gets the encryption type to be used while sending emails.
        /// </summary>
        SmtpEncryptMode SmtpEncrypt { get; }

        /// <summary>
        /// Gets the SmtpPostSendDelay
        /// </summary>
        int SmtpPostSendDelay { get; }

        /// <summary>
        /// Gets the email sender.
        /// </summary>
        EmailAddress From { get; }

        /// <summary>
        /// Gets the email addresses of recipients.
        /// </summary>
        EmailAddressCollection To { get; }

        /// <summary>
        /// Gets the email addresses of recipients who will receive a carbon copy of the email.
        /// </summary>
        EmailAddressCollection Cc { get; }

        /// <summary>
        /// Gets the email addresses of recipients who will receive a blind carbon copy of the email.
        /// </summary>
        EmailAddressCollection Bcc { get; }

        /// <summary>
        /// Gets the DeliveryReceipt of the email.
        /// </summary>
        bool DeliveryReceipt { get; }

        /// <summary>
        /// Gets the ReadReceipt of the email.
        /// </summary>
        bool ReadReceipt { get; }

        /// <summary>
        /// Gets the subject of email.
        /// </summary>
        string Subject { get; }

        /// <summary>
        /// Gets the email message body
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Gets the list of file attachment include their path.
        /// </summary>
        IList<string> Attachments { get; }
    }
}
