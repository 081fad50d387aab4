namespace ValraFen
{
	/// <summary>
	/// SSL and TLS are treated the same here: anything other than None turns on encryption.
	/// </summary>
	public enum SmtpEncryptMode
	{
		None,
		SSL,
		TLS
	}
}
