/*
 * Turns an address collection into a single string of MailText entries joined by ";" with no
 * space, skipping blank entries. A null or empty collection gives an empty string.
 */
namespace ValraFen
{
	using System.Linq;
	using System.Text;

	public static class IMailAddressCollectionExtensions
	{
		public static string ToSemicolonSeparatedString(this IMailAddressCollection collection)
		{
			if (collection == null || collection.Count == 0)
				return string.Empty;

			var sb = new StringBuilder();
			// This cast assumes every entry is a ValraFen.MailAddress.
			foreach (MailAddress m in collection)
			{
				if (!string.IsNullOrWhiteSpace(m.MailText))
				{
					if (sb.Length > 0) sb.Append(";");
					sb.Append(m.MailText);
				}
			}
			return sb.ToString();
		}
	}	
}
