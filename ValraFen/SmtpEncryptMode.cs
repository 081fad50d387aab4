namespace ValraFen
{
	/// <summary>
	/// SSL and TLS are treated the same here: anything other than None turns on encryption.
	/// COM clients see these as 0, 1, 2, so add new values only at the end.
	/// </summary>
	public enum SmtpEncryptMode
	{
		None,
		SSL,
		TLS
	}
}
