namespace SOLRELIO.Messaging
{
    /// <summary>
    /// Defines encrypt mode for sending emails.
    /// </summary>
    public enum SmtpEncryptMode
    {
        /// <summary>
        /// No encryption.
        /// </summary>
        None,

        /// <summary>
        /// SSL encryption.
        /// </summary>
        Ssl
    }
}
