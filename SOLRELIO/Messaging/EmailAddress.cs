using System;
using System.ComponentModel.DataAnnotations;
using SOLRELIO.Properties;

namespace SOLRELIO.Messaging
{
	/// <summary>
	/// Adresse de courrier électronique, donc les parties sont immuables.
	/// </summary>
	[Serializable]
	public struct EmailAddress
	{
		/// <summary>
		/// Adresse de courrier électronique vide.
		/// </summary>
		public static readonly EmailAddress Empty = new EmailAddress(null, null);

		/// <summary>
		/// Adresse de courrier électronique. Si <see langword="null"/>, l'adresse est considérée comme vide (<see cref="Empty"/>).
		/// </summary>
		public readonly string Email;

		/// <summary>
		/// Nom à accoler à l'adresse de courrier électronique.
		/// </summary>
		public readonly string Nom;

		/// <summary>
		/// Initialise une nouvelle instance de la structure <see cref="EmailAddress"/>.
		/// </summary>
		/// <param name="email">Adresse postale. Si <see langword="null"/>, l'adresse est considérée comme vide (<see cref="Empty"/>).</param>
		/// <param name="nom">Nom à accoler à l'adresse postale. Peut être <see langword="null"/>.</param>
		/// <exception cref="System.ArgumentException"><paramref name="email"/> n'est pas une adresse de courrier électronique valide.</exception>
		public EmailAddress(string email, string nom = null)
		{
			// A display name with no address is refused. An empty address with no name is accepted
			// and stands for Empty.
			if (string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(nom)) {
				throw new ArgumentNullException(nameof(email));
			}
			// Validation uses the DataAnnotations e-mail rule, so only a non-empty address is
			// checked.
			if (!string.IsNullOrEmpty(email) && !IsValid(email)) {
				throw new ArgumentException(string.Format(Resources.EmailValueInvalid, email));
			}

			Email = email;
			Nom = nom;
		}

		public override string ToString()
		{
			return Text(Email, Nom);
		}

		/// <summary>
		/// Texte formaté pour courrier électronique.
		/// </summary>
		/// <param name="email">Adresse postale. Si <see langword="null"/>, l'adresse est considérée comme vide (<see cref="Empty"/>).</param>
		/// <param name="nom">Nom à accoler à l'adresse postale. Peut être <see langword="null"/>.</param>
		public static string Text(string email, string nom)
		{
			// With no name the bare address is returned, which may be null for Empty. Otherwise it
			// gives "\"Nom\" <email>".
			if (string.IsNullOrEmpty(nom)) {
				return email;
			}
			return String.Format("\"{0}\" <{1}>", nom, email);
		}
		/// <summary>
		/// Vérifie que <paramref name="email"/> est un E-mail valide.
		/// </summary>
		public static bool IsValid(string email)
		{
			var attribute = new EmailAddressAttribute();
			return attribute.IsValid(email);
		}

	}
}
