using System;
using SOLRELIO.GalreVik.Core.Validation;
using System.Collections.Generic;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// 	Classe décrivant un pays.
	/// </summary>
	[Serializable]
	public class Pays: AuditableBitem
	{
		/// <summary>
		/// Country code, limited to 3 characters.
		/// </summary>
		private	String _code;
		private	String _libelleFR;
		private	String _libelleUK;
		private	String _libelleNL;
		private	String _libelleDE;
		private	bool _system;
		private bool _disabled;
		private IList<Localite> _localites;

        /// <summary>
        /// Starts with an empty list so Localites is never null on a new instance.
        /// </summary>
        public Pays()
        {
            this._localites = new List<Localite>();
        }

        /// <summary>
        /// Obtient ou définit le code du pays.
        /// </summary>
		[Required]
		[StringLength(MaxLength = 3)]
		public virtual String Code
		{
			get { return _code; }
			set { SetProperty(ref _code, value, "Code"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en français.
        /// </summary>
		[StringLength(MaxLength = 30)]
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, "LibelleFR"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en anglais.
        /// </summary>
		[StringLength(MaxLength = 30)]
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, "LibelleUK"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en néerlandais.
        /// </summary>
		[StringLength(MaxLength = 30)]
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, "LibelleNL"); }
		}

        /// <summary>
        /// Obtient ou définit le libelle en allemand.
        /// </summary>
		[StringLength(MaxLength = 30)]
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, "LibelleDE"); }
		}

        /// <summary>
        /// Obtient ou définit true si le pays est interne au système.
        /// </summary>
		public virtual bool System
		{
			get { return _system; }
			// Internal entry flag, in the same form as Localite.System.
			set { SetProperty(ref _system, value, "System"); }
		}

        /// <summary>
        /// Obtient ou définit true si le pays est désactivé.
        /// </summary>
		public virtual bool Disabled
		{
			get { return _disabled; }
			set { SetProperty(ref _disabled, value, "Disabled"); }
		}

        /// <summary>
        /// Obtient ou définit la liste des localités liées à ce pays.
        /// </summary>
		public virtual IList<Localite> Localites
		{
			get { return _localites; }
			// Replaces the whole list; items are not copied here.
			set { SetProperty(ref _localites, value, "Localites"); }
		}
	}
}
