/*
 * Serializable entity holding a code, a name, a postal address and three number strings as plain
 * text, each setter passing the write to the inherited SetProperty with its property name.
 */
using System;
using SOLRELIO.GalreVik.Core.Validation;
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core
{
	[Serializable]
	public class Stock : AuditableBitem
	{
		/// <summary>
		/// Unlike Tiers, no [Required] or [StringLength] attributes are declared here, so Code and
		/// Nom may stay null and have no declared length limit.
		/// </summary>
		private String _code;

		public virtual String Code
		{
			get { return _code; }
			set { SetProperty(ref _code, value, nameof(Code)); }
		}

		private String _nom;

		public virtual String Nom
		{
			get { return _nom; }
			set { SetProperty(ref _nom, value, nameof(Nom)); }
		}

		private String _adresse;

		public virtual String Adresse
		{
			get { return _adresse; }
			set { SetProperty(ref _adresse, value, nameof(Adresse)); }
		}

		private String _codePostal;

		public virtual String CodePostal
		{
			get { return _codePostal; }
			set { SetProperty(ref _codePostal, value, nameof(CodePostal)); }
		}

		private String _localite;

		public virtual String Localite
		{
			get { return _localite; }
			set { SetProperty(ref _localite, value, nameof(Localite)); }
		}

		/// <summary>
		/// The country is kept as a code string, whereas Tiers holds a Pays object.
		/// </summary>
		private String _codePays;

		public virtual String CodePays
		{
			get { return _codePays; }
			set { SetProperty(ref _codePays, value, nameof(CodePays)); }
		}

		private String _numTel;

		public virtual String NumTel
		{
			get { return _numTel; }
			set { SetProperty(ref _numTel, value, nameof(NumTel)); }
		}

		private String _numFax;

		public virtual String NumFax
		{
			get { return _numFax; }
			set { SetProperty(ref _numFax, value, nameof(NumFax)); }
		}

		private String _numGsm;

		public virtual String NumGsm
		{
			get { return _numGsm; }
			set { SetProperty(ref _numGsm, value, nameof(NumGsm)); }
		}
	}
}
