/*
 * Joins a System.Net.Mail address collection with commas. It drops blank addresses and any
 * formatted text that repeats another entry ignoring case. Null or empty input gives an empty
 * string.
 */
namespace ValraFen
{
    using System;
    using System.Linq;
	using System.Net.Mail;

	public static class MailAddressCollectionExtensions
	{
		public static string ToCommaSeparatedString(this System.Net.Mail.MailAddressCollection collection)
		{
			if (collection == null || collection.Count == 0)
				return string.Empty;

			return string.Join(",",
				collection
					.Where(m => !string.IsNullOrWhiteSpace(m.Address))
					.Select(m => m.ToString())
					.Distinct(StringComparer.OrdinalIgnoreCase));
		}
	}	
}
