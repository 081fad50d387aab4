using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant une localité.
	/// </summary>
	[Serializable]
	public class Localite: AuditableBitem
	{
		/// <summary>
		/// A locality must belong to a country, and Pays keeps the matching Localites list.
		/// </summary>
		private Pays _pays;
		/// <summary>
		/// Up to 15 characters and kept as text, so leading zeros and letters survive.
		/// </summary>
		private String _codePostal;
		private String _nom;
		private bool _system;

        /// <summary>
        /// Obtient ou définit le pays de la localité.
        /// </summary>
		[Required]
		public virtual Pays Pays
		{
			get { return _pays; }
			set { SetProperty(ref _pays, value, "Pays"); }
		}

        /// <summary>
        /// Obtient ou définit le code postal de la localité.
        /// </summary>
		[Required]
		[StringLength(MaxLength = 15)]
		public virtual String CodePostal
		{
			get { return _codePostal; }
			set { SetProperty(ref _codePostal, value, "CodePostal"); }
		}

        /// <summary>
        /// Obtient ou définit le nom de la localité.
        /// </summary>
		[Required]
		[StringLength(MaxLength = 50)]
		public virtual String Nom
		{
			get { return _nom; }
			set { SetProperty(ref _nom, value, "Nom"); }
		}

        /// <summary>
        /// Obtient ou définit true si la localité est interne au système.
        /// </summary>
		public virtual bool System
		{
			// Marks entries internal to the system rather than entered by users.
			get { return _system; }
			set { SetProperty(ref _system, value, "System"); }
		}
	}
}
