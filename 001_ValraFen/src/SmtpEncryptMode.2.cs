using System.Net.Mail;

namespace ValraFen {
  #region Criptaggio SMTP
  /// <summary>
  /// COM clients see these as 0, 1, 2, so add new values only at the end.
  /// </summary>
  public enum SmtpEncryptMode { None, TLS, SSL }
  #endregion
}
