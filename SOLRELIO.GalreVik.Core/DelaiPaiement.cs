using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un délai de paiement.
	/// </summary>
	[Serializable]
	public class DelaiPaiement: AuditableBitem
	{
		private	String _code;
		private	String _libelleFR;
		private	String _libelleUK;
		private	String _libelleNL;
		private	String _libelleDE;
		private	String _descriptionFR;
		private	String _descriptionUK;
		private	String _descriptionNL;
		private	String _descriptionDE;

        /// <summary>
        /// Obtient ou définit le code du délai.
        /// </summary>
		[Required]
		[StringLength(MaxLength=8)]
		public virtual String Code
		{
			// Code from which GetDateEcheance works out the due date; at most 8 characters.
			get { return _code; }
			set { SetProperty(ref _code, value, "Code"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en français.
        /// </summary>
		[StringLength(MaxLength = 100)]
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, "LibelleFR"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en anglais.
        /// </summary>
		[StringLength(MaxLength = 100)]
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, "LibelleUK"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en néerlandais.
        /// </summary>
		[StringLength(MaxLength = 100)]
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, "LibelleNL"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en allemand.
        /// </summary>
		[StringLength(MaxLength = 100)]
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, "LibelleDE"); }
		}

        /// <summary>
        /// Obtient ou définit la description en français.
        /// </summary>
		public virtual String DescriptionFR
		{
			get { return _descriptionFR; }
			set { SetProperty(ref _descriptionFR, value, "DescriptionFR"); }
		}

        /// <summary>
        /// Obtient ou définit la description en anglais.
        /// </summary>
		public virtual String DescriptionUK
		{
			get { return _descriptionUK; }
			set { SetProperty(ref _descriptionUK, value, "DescriptionUK"); }
		}

        /// <summary>
        /// Obtient ou définit la description en néerlandais.
        /// </summary>
		public virtual String DescriptionNL
		{
			get { return _descriptionNL; }
			set { SetProperty(ref _descriptionNL, value, "DescriptionNL"); }
		}

        /// <summary>
        /// Obtient ou définit la description en allemand.
        /// </summary>
		public virtual String DescriptionDE
		{
			get { return _descriptionDE; }
			set { SetProperty(ref _descriptionDE, value, "DescriptionDE"); }
		}

        /// <summary>
        /// Obtient la date d'échéance relative à la date du document.
        /// </summary>
        /// <param name="dateDoc">Date du document.</param>
        /// <param name="delaiPaiement">Code délai de paiement.</param>
        /// <returns></returns>
		public static DateTime? GetDateEcheance(DateTime dateDoc, String delaiPaiement)
		{
			// Any parse or date overflow error below falls through to the catch, so a bad code
			// yields the document date rather than an exception.
			try
			{ 
				// An empty or null code means payment is due on the document date.
				if (String.IsNullOrEmpty(delaiPaiement))
					return dateDoc;

				int delai;

				// Si le code délai est constitué exclusivement de chiffres;
				// On ajoute le délai de valeur aux nombre de jours indiqué.
				if (IsDigits(delaiPaiement))
				{
					delai = int.Parse(delaiPaiement);
					return dateDoc.AddDays(delai);
				}

				// F :fin de mois, 
				//  10F signifie 10 jours à compter de la fin du mois de la date de facture.
				int pos = delaiPaiement.IndexOf('F');
				if (pos >= 0)
				{
					delai = int.Parse(delaiPaiement.Substring(0, pos));
					return DateTimeEx.EndOfMonth(dateDoc).AddDays(delai);
				}

				// P:
				//  10P signifie 10 jours à compter de la date de facture.
				pos = delaiPaiement.IndexOf('P');
				if (pos >= 0)
				{
					delai = int.Parse(delaiPaiement.Substring(0, pos));
					return dateDoc.AddDays(delai);
				}

				// X: Date fixe
				//  NXM : fin du mois de la date de facture + N jours, puis M jours ajoutés.
				pos = delaiPaiement.IndexOf('X');
				if (pos >= 0)
				{
					delai = int.Parse(delaiPaiement.Substring(0, pos));
					int delai2 = int.Parse(delaiPaiement.Substring(pos + 1));
					return DateTimeEx.EndOfMonth(dateDoc.AddDays(delai)).AddDays(delai2);
				}
			}
			catch (Exception) { }

			// Reached when the code contains none of the recognised forms, or when parsing failed.
			return dateDoc;
		}

        /// <summary>
        /// Obtient le délai de paiement relatif à une période de référence et une date d'échéance.
        /// </summary>
        /// <param name="dateDoc">Date du document.</param>
        /// <param name="dateEcheance">Date d'échéance.</param>
        /// <returns></returns>
		public static String GetDelaiPaiement(DateTime dateDoc, DateTime? dateEcheance)
		{
			// Returns null when no due date is given.
			if (dateEcheance == null) return null;

			// Nombre de jours entre la date du document et l'échéance, lu par GetDateEcheance.
			return (dateEcheance.Value.Date - dateDoc.Date).Days.ToString();
		}

        /// <summary>
        /// Retourne true si le texte est composé exclusivement de chiffres.
        /// </summary>
        /// <param name="text">Chaîne de caractères.</param>
        /// <returns></returns>
        private static bool IsDigits(String text)
		{
			// Char.IsDigit also accepts non-ASCII digits, which int.Parse then rejects, sending
			// the call to the catch. An empty string returns true, but callers filter it out
			// first.
			foreach(var c in text)
				if (!Char.IsDigit(c))
					return false;

			return true;
		}
	}
}
