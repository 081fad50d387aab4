using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un code de civilité.
	/// </summary>
	[Serializable]
	public class Civilite: AuditableBitem
	{
		/// <summary>
		/// Display order of salutations; it is a plain int with no range rule, so ties are allowed.
		/// </summary>
		private int _ordre;
		private String _libelleFR;
		private String _libelleUK;
		private String _libelleNL;
		private String _libelleDE;
		/// <summary>
		/// Abbreviations are limited to 5 characters, while labels may reach 50.
		/// </summary>
		private String _abreviationFR;
		private String _abreviationUK;
		private String _abreviationNL;
        private String _abreviationDE;
        /// <summary>
        /// Sex linked to the salutation, using the same Sexe type as Contact.
        /// </summary>
        private Sexe _sexe;

        /// <summary>
        /// Obtient ou définit l'ordre d'affichage de la civilité.
        /// </summary>
		public virtual int Ordre
		{
			get { return _ordre; }
			set { SetProperty(ref _ordre, value, "Ordre"); }
		}

        /// <summary>
        /// Obtient ou définit le libellé en français.
        /// </summary>
		[StringLength(MaxLength=50)]
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, "LibelleFR"); }
		}

        /// <summary>
        /// Obtient ou définit le libellé en anglais.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, "LibelleUK"); }
		}

        /// <summary>
        /// Obtient ou définit le libellé en néerlandais.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, "LibelleNL"); }
		}

        /// <summary>
        /// Obtient ou définit le libellé en allemand.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, "LibelleDE"); }
		}

        /// <summary>
        /// Obtient ou définit l'abréviation en français.
        /// </summary>
		[StringLength(MaxLength = 5)]
		public virtual String AbreviationFR
		{
			get { return _abreviationFR; }
			set { SetProperty(ref _abreviationFR, value, "AbreviationFR"); }
		}

        /// <summary>
        /// Obtient ou définit l'abréviation en anglais.
        /// </summary>
		[StringLength(MaxLength = 5)]
		public virtual String AbreviationUK
		{
			get { return _abreviationUK; }
			set { SetProperty(ref _abreviationUK, value, "AbreviationUK"); }
		}

        /// <summary>
        /// Obtient ou définit l'abréviation en néerlandais.
        /// </summary>
		[StringLength(MaxLength = 5)]
		public virtual String AbreviationNL
		{
			get { return _abreviationNL; }
			set { SetProperty(ref _abreviationNL, value, "AbreviationNL"); }
		}

        /// <summary>
        /// Obtient ou définit l'abréviation en allemand.
        /// </summary>
		[StringLength(MaxLength = 5)]
		public virtual String AbreviationDE
		{
			get { return _abreviationDE; }
			set { SetProperty(ref _abreviationDE, value, "AbreviationDE"); }
        }

        /// <summary>
        /// Obtient ou définit le sexe de la personne.
        /// </summary>
        public virtual Sexe Sexe
        {
            get { return _sexe; }
            set { SetProperty(ref _sexe, value, "Sexe"); }
        }
    }
}
