using System;
using SOLRELIO.GalreVik.Core.Validation;
using System.Drawing;
using SOLRELIO.Special;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un contact personne physique.
	/// </summary>
	[Serializable]
	public class Contact: AuditableBitem, IHasCodeBar 
	{
		/// <summary>
		/// Owning company of the contact; marked required, so validation expects it set.
		/// </summary>
		private Tiers _tiers;
		/// <summary>
		/// Bar code object exposed through IHasCodeBar.
		/// </summary>
		private EAN13 _codeBar;
		private String _prenom;
		private String _nomFamille;
		private String _nom;
		private String _fonction;
		private Nullable<DateTime> _dateNaissance;
		private Sexe _sexe;
		private String _codeLangue;
		private String _numTel;
		private String _numFax;
		private String _numGsm;
		private String _eMail;
		/// <summary>
		/// Held as a System.Drawing image, so the contact keeps a live GDI+ object in memory.
		/// </summary>
		private Image _photo;
        private bool _isCowUser;
        /// <summary>
        /// Login for Cow, limited to 50 characters like the other text fields.
        /// </summary>
        private string _userName;
        private string _password;

		private bool _disabled;
        private string _notes;

        #region Getters/setters

        
        /// <summary>
        /// Obtient ou définit la société qui possède le contact
        /// </summary>
		[Required]
		public virtual Tiers Tiers
		{
			get { return _tiers; }
			set { SetProperty(ref _tiers, value, "Tiers"); }
		}

        /// <summary>
        /// Obtient ou définit le code barre lié au contact.
        /// </summary>
		public virtual EAN13 CodeBar
		{
			get { return _codeBar; }
			set { SetProperty(ref _codeBar, value, "CodeBar"); }
		}

        /// <summary>
        /// Obtient ou définit le prénom du contact.
        /// </summary>
		[Required]
		[StringLength(MaxLength = 50)]
		public virtual String Prenom
		{
			get { return _prenom; }
			// Goes through SetProperty like every other setter, so change notification and
			// validation stay consistent.
			set 
			{ 
				SetProperty(ref _prenom, value, "Prenom"); 
			}
		}

        /// <summary>
        /// Obtient ou définit le nom de famille du contact.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String NomFamille
		{
			get { return _nomFamille; }
			set 
			{ 
				SetProperty(ref _nomFamille, value, "NomFamille"); 
			}
		}

        /// <summary>
		/// Obtient le nom complet du contact.
		/// </summary>
		public virtual String Nom
		{
			// Read-only here, with no setter; this class never assigns the full name.
			get { return _nom; }
		}

        /// <summary>
        /// Obtient ou définit la fonction du contact.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String Fonction
		{
			get { return _fonction; }
			set { SetProperty(ref _fonction, value, "Fonction"); }
		}

        /// <summary>
        /// Obtient ou définit la date de naissance du contact.
        /// </summary>
		public virtual Nullable<DateTime> DateNaissance
		{
			get { return _dateNaissance; }
			set { SetProperty(ref _dateNaissance, value, "DateNaissance"); }
		}

        /// <summary>
        /// Obtient ou définit le sexe du contact.
        /// </summary>
		public virtual Sexe Sexe
		{
			get { return _sexe; }
			set { SetProperty(ref _sexe, value, "Sexe"); }
		}

        /// <summary>
        /// Obtient ou définit la langue du contact.
        /// </summary>
		[Required]
		[StringLength(MaxLength = 2)]
		public virtual String CodeLangue
		{
			get { return _codeLangue; }
			set { SetProperty(ref _codeLangue, value, "CodeLangue"); }
		}

        /// <summary>
        /// Obtient ou définit le numéro de téléphone du contact.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String NumTel
		{
			get { return _numTel; }
			set { SetProperty(ref _numTel, value, "NumTel"); }
		}

        /// <summary>
        /// Obtient ou définit le numéro de fax du contact.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String NumFax
		{
			get { return _numFax; }
			set { SetProperty(ref _numFax, value, "NumFax"); }
		}

        /// <summary>
        /// Obtient ou définit le numéro de GSM du contact.
        /// </summary>
		[StringLength(MaxLength = 50)]
		public virtual String NumGsm
		{
			get { return _numGsm; }
			set { SetProperty(ref _numGsm, value, "NumGsm"); }
		}

        /// <summary>
        /// Obtient ou définit l'adresse de messagerie électronique du contact.
        /// </summary>
		[Email]
		public virtual String EMail
		{
			get { return _eMail; }
			set { SetProperty(ref _eMail, value, "EMail"); }
		}

        /// <summary>
        /// Obtient ou définit la photo du contact.
        /// </summary>
		public virtual Image Photo
		{
			get { return _photo; }
			// Uses SetPropertyNoTest instead of SetProperty, unlike every other property here.
			set { SetPropertyNoTest(ref _photo, value, "Photo"); }
		}

        /// <summary>
        /// Obtient ou définit true si le contact est un utilisateur de Cow.
        /// </summary>
        public virtual bool IsCowUser
        {
            // Only meaningful together with UserName and Password, which carry the Cow login.
            get { return _isCowUser; }
            set { SetProperty(ref _isCowUser, value, "IsCowUser"); }
        }

        /// <summary>
        /// Obtient ou définit le login utilisé par le contact pour se loguer dans Cow.
        /// </summary>
        [StringLength(MaxLength = 50)]
        public virtual String UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value, "UserName"); }
        }

        /// <summary>
        /// Obtient ou définit le mot de passe utilisé par le contact pour se loguer dans Cow.
        /// </summary>
        [StringLength(MaxLength = 50)]
        public virtual String Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, "Password"); }
        }

        /// <summary>
        /// Obtient ou définit true si le contact est désactivé.
        /// </summary>
		public virtual bool Disabled
		{
			get { return _disabled; }
			set { SetProperty(ref _disabled, value, "Disabled"); }
		}

        /// <summary>
        /// Obtient ou définit les notes sur le contact.
        /// </summary>
		public virtual String Notes
		{
			get { return _notes; }
			set { SetProperty(ref _notes, value, "Notes"); }
		}
        #endregion //Getters/setters
	}
}
