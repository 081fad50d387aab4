using System;
using System.Collections.Generic;
using System.Text;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Liste d'adresses de courrier électronique.
	/// </summary>
	[Serializable]
	public class EmailAddressCollection : List<EmailAddress>
	{
		/// <summary>
		/// Renvoie les adresses de courrier électronique formatées dans une chaîne de caractères.
		/// Pour servir de liste d'adresses de courrier électronique.
		/// </summary>
		public string GetAddressesCsv()
		{
			var buffer = new StringBuilder();
			bool first = true;
			foreach (EmailAddress address in this) {
				var str = address.ToString();
				// Empty entries such as EmailAddress.Empty are left out, so no stray "; "
				// separator appears; an empty collection gives "".
				if (!string.IsNullOrEmpty(str)) {
					if (!first) {
						buffer.Append("; ");
					}
					buffer.Append(str);
					first = false;
				}
			}
			return buffer.ToString();
		}

	}
}
