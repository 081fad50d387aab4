/*
 * Serializable entity describing one tax entry with strings and a flag: a code, usage and
 * country-filter text, a label in four languages, a formula with its flag, and paired Achat and
 * Vente codes. Each setter passes the write to the inherited SetProperty with the property name.
 */
using System;
using SOLRELIO.GalreVik.Core.Validation;
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core
{
	[Serializable]
	public class Taxe : AuditableBitem
	{
		private String _code;

		public virtual String Code
		{
			get { return _code; }
			set { SetProperty(ref _code, value, nameof(Code)); }
		}

		private String _usageTaxe;

		public virtual String UsageTaxe
		{
			get { return _usageTaxe; }
			set { SetProperty(ref _usageTaxe, value, nameof(UsageTaxe)); }
		}

		/// <summary>
		/// FiltrePays is a single string; this class neither splits it nor checks it against any
		/// country list.
		/// </summary>
		private String _filtrePays;

		public virtual String FiltrePays
		{
			get { return _filtrePays; }
			set { SetProperty(ref _filtrePays, value, nameof(FiltrePays)); }
		}

		/// <summary>
		/// Four separate label slots, FR, UK, NL and DE; an empty one is not filled from another
		/// here.
		/// </summary>
		private String _libelleFR;

		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, nameof(LibelleFR)); }
		}

		private String _libelleUK;

		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, nameof(LibelleUK)); }
		}

		private String _libelleNL;

		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, nameof(LibelleNL)); }
		}

		private String _libelleDE;

		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, nameof(LibelleDE)); }
		}

		/// <summary>
		/// Stored next to Formule but not linked to it; this class never reads either, so the
		/// formula text is not evaluated or checked here.
		/// </summary>
		private Boolean _formulesTtc;

		public virtual Boolean FormulesTtc
		{
			get { return _formulesTtc; }
			set { SetProperty(ref _formulesTtc, value, nameof(FormulesTtc)); }
		}

		private String _formule;

		public virtual String Formule
		{
			get { return _formule; }
			set { SetProperty(ref _formule, value, nameof(Formule)); }
		}

		/// <summary>
		/// The four Achat and Vente codes are plain strings, not references to other entities, so a
		/// stale code is not caught by this class.
		/// </summary>
		private String _codeTvaAchat;

		public virtual String CodeTvaAchat
		{
			get { return _codeTvaAchat; }
			set { SetProperty(ref _codeTvaAchat, value, nameof(CodeTvaAchat)); }
		}

		private String _codeTvaVente;

		public virtual String CodeTvaVente
		{
			get { return _codeTvaVente; }
			set { SetProperty(ref _codeTvaVente, value, nameof(CodeTvaVente)); }
		}

		private String _codeImputAchat;

		public virtual String CodeImputAchat
		{
			get { return _codeImputAchat; }
			set { SetProperty(ref _codeImputAchat, value, nameof(CodeImputAchat)); }
		}

		private String _codeImputVente;

		public virtual String CodeImputVente
		{
			get { return _codeImputVente; }
			set { SetProperty(ref _codeImputVente, value, nameof(CodeImputVente)); }
		}
	}
}
